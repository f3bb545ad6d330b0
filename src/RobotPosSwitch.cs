/*
 * Moves this object onto one of several marker transforms and shows only the platform with the
 * same index, hiding every other platform.
 */
using UnityEngine;

public class RobotPosSwitch : MonoBehaviour {
	public int currentPos = 0;
	public Transform[] newPosRobot;
	public GameObject[] newPlatform;
	private GameObject platform;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The index must be valid for newPosRobot, while newPlatform may be shorter.
	/// </summary>
	public void ChangeRobotPosition(int currentPos){
		transform.position = newPosRobot[currentPos].position;
		transform.rotation = newPosRobot[currentPos].rotation;
		int i = 0;
		foreach (GameObject platform in newPlatform){
			i++;
			Debug.Log (i);
			if(i==currentPos+1){
				platform.active = true;
				Debug.Log (platform);
			}else{
				platform.active = false;
			}
		}
	}
}
