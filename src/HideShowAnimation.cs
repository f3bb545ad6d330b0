/*
 * Steps through a looping animation by its clip time, showing one newStycken object at a time and
 * starting, raising and stopping the particle emitter at set times. Update compares the time
 * against each threshold and calls changeStycke to do the showing. The last threshold rewinds the
 * clip to zero and starts over.
 */
using UnityEngine;

public class HideShowAnimation : MonoBehaviour {

	public GameObject[] newStycken; //arrays of new stycken
	private GameObject stycke;

	public float particleAmount;
	public GameObject particleObject;
	public GameObject animationObject;


	//animation change
	public int visaStycke = 0;
	public float orgStyckeRobot;
	public float orgStyckeMachine;
	public float klartStyckeMachine;
	public float rokMachine;
	public float klartStyckeRobot;
	public float klartStyckeBand;
	public float animationKlar;

	// Particle Emitter
	private ParticleEmitter particleEmitter;
		
	public void Awake () {

		// This is fetched in Awake so that the emitter is ready before Start turns emission off.
		particleEmitter = particleObject.GetComponent<ParticleEmitter>();
	}

	// Use this for initialization
	void Start () {


		changeStycke(0);
		particleEmitter.emit = false;
	}
	
	// Update is called once per frame
	void Update () {

		float time = animationObject.animation["C4D Animation Take"].time;
		Debug.Log (time);
		//stuck kommer
		if(time > orgStyckeRobot && time < orgStyckeRobot+0.1){
			changeStycke(1);
		}
		if(time > orgStyckeMachine && time < orgStyckeMachine+0.1){
			changeStycke(2);
		}
		if(time>8.0f && time < 9.0f){
			particleEmitter.emit = true;
		}
		if(time>klartStyckeMachine && time < klartStyckeMachine+0.1){
			changeStycke(3);
		}
		if(time>rokMachine && time < rokMachine+0.1){
			particleEmitter.localVelocity = new Vector3(0,0.5f,0);
		}
		if(time>klartStyckeRobot && time < klartStyckeRobot+0.1){
			changeStycke(4);

			//stopping the particleemitter 
			particleEmitter.localVelocity = new Vector3(0,0,0);
			particleEmitter.emit = false;
		}
		if(time>klartStyckeBand && time < klartStyckeBand+0.1){
			changeStycke(5);
		}	
		if(time>animationKlar && time < animationKlar+0.1){
			animationObject.animation["C4D Animation Take"].time = 0;
			changeStycke(0);

		}	
	}

	private void changeStycke(int visaStycke){
		// Counter i starts at 1, so for visaStycke 2 only the third object is shown, and an index
		// past the end hides all.
		int i = 0;
		foreach(GameObject stycke in newStycken){
			i++;
			Debug.Log (i);
			if(i==visaStycke+1){
				stycke.active = true;
			}else{
				stycke.active = false;
			}
		}
	}

}
