/*
 * Makes a weld spot flicker. A coroutine picks new random brightness targets every
 * randIntervalTime seconds, and Update eases the flare and light toward them while switching every
 * effect on or off from isWelding.
 */
using UnityEngine;
using System.Collections;

public class WeldSpotControl : MonoBehaviour {

	public LensFlare flare;
	public Light light;
	public ParticleEmitter smoke;
	public ParticleEmitter sparks;

	public float flareBrightnessMin;
	public float flareBrightnessMax;
	public float lightBrightnessMin;
	public float lightBrightnessMax;

	public float randIntervalTime;
	public float speed;

	private float flareBrightness;
	private float lightBrightness;
	private float lightLerp;
	private float flareLerp;

	public bool isWelding;

	void Start () {
		StartCoroutine(RandomizeBrightness());
	}

	IEnumerator RandomizeBrightness() {
		while(true) {
			//Assign a new random brightness for the lens flare and light
			flareBrightness = Random.Range (flareBrightnessMin, flareBrightnessMax);
			lightBrightness = Random.Range (lightBrightnessMin, lightBrightnessMax);

			//Reset lerp;
			lightLerp = 0;
			flareLerp = 0;

			//Wait for a specified time
			yield return new WaitForSeconds(randIntervalTime);
		}	
	}

	public void SetEffects(bool _enabled) {
		flare.enabled = _enabled;
		light.enabled = _enabled;
		smoke.emit = _enabled;
		sparks.emit = _enabled;
	}

	/// <summary>
	/// This runs every frame, so a direct SetEffects call lasts only until the next Update.
	/// </summary>
	void Update () {
		if(isWelding) {
			SetEffects(true);
		} else {
			SetEffects(false);
		}

		flare.brightness = Mathf.Lerp(flare.brightness, flareBrightness, flareLerp);
		light.intensity = Mathf.Lerp(light.intensity, lightBrightness, lightLerp);
		// Lerp clamps its factor to 1, so once the factor reaches 1 the value equals the target.
		// With speed 2, that takes half a second after each reset.
		flareLerp += Time.deltaTime * speed;
		lightLerp += Time.deltaTime * speed;
	}
}
