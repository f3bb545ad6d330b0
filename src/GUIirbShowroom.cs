/*
 * Draws a draggable window titled with RobotName. From it the user can return to the start scene,
 * move the robot between five mountings through RobotPosSwitch, and flip the working range
 * objects. OnGUI passes DoMyWindow to GUILayout.Window and stores the returned rect, which keeps
 * drags between frames.
 */
using UnityEngine;

public class GUIirbShowroom : MonoBehaviour {
	public RobotPosSwitch robotPosSwitch;
	public GameObject[] WorkingRangeObjects; 
	public Rect windowRect = new Rect(20, 20, 80, 400);

	public string RobotName = "IRB 2600 ID";
	public bool showPositionButtons = true;

	// Called by GUI when working range button is pressed
	void ToggleWorkingRange() { 
		// Loop over all working range objects…
		for (int i = 0; i < WorkingRangeObjects.Length; i++) {
			// If the "active" status evaluates true, set it to false…
			if (WorkingRangeObjects[i].active) {
	            WorkingRangeObjects[i].active = false;
	        } else {
	            WorkingRangeObjects[i].active = true;
	        }
	    }
	}	

	void OnGUI() {
		windowRect = GUILayout.Window(0, windowRect, DoMyWindow, RobotName);
	}

	void DoMyWindow(int windowID) {
		if (GUILayout.Button ("Back")) {
			Application.LoadLevel ("IRB2600ID_Start");
		}
		
		GUILayout.Space(20);
		if (showPositionButtons) {
			if (GUILayout.Button ("Floor mounting")) {
				// Indices 0 to 4 index newPosRobot directly, so that array needs at least five
				// entries.
				robotPosSwitch.ChangeRobotPosition (0);
			}
			if (GUILayout.Button ("Shelf mounting")) {
				robotPosSwitch.ChangeRobotPosition (1);
			}
			if (GUILayout.Button ("Tilted mounting")) {
				robotPosSwitch.ChangeRobotPosition (2);
			}
			if (GUILayout.Button ("Ceiling mounting")) {
				robotPosSwitch.ChangeRobotPosition (3);
			}
			if (GUILayout.Button ("Wall mounting")) {
				robotPosSwitch.ChangeRobotPosition (4);
			}
			GUILayout.Space(10);
			if (GUILayout.Button("Working Range")) {
				ToggleWorkingRange();
			}
		}
		GUI.DragWindow();
	}
}
