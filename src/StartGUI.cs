/*
 * Draws the start screen. A Quit button is drawn in plain screen pixels, then four image buttons
 * are laid out in a nativeScreenWidth by nativeScreenHeight space that GUI.matrix stretches to the
 * real screen. Each image button loads a different scene.
 */
using UnityEngine;

public class StartGUI : MonoBehaviour {
	public Texture button1;
	public Texture button2;
	public Texture button3;
	public Texture button4;

	public float nativeScreenHeight = 800;
	public float nativeScreenWidth = 1200;
		
	public int buttonMiddleAdjustment;
	public int bottomAdjustment;
	private int screenW;
	private int screenH;
	private int buttonWidth;

	// Use this for initialization
	void Start () {
		screenW = Screen.width;
		screenH = Screen.height;
		buttonWidth  = button1.width;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnGUI(){
		// Drawn before GUI.matrix is set, so it is not scaled.
		if(GUI.Button(new Rect(10,10,65,40), "Quit")){
			Application.Quit();
		}

		// The scale is recomputed on each call from the live screen size, so a 1920 by 1080 screen
		// with the defaults gives 1.6 by 1.35.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity , new Vector3 ( Screen.width / nativeScreenWidth, Screen.height / nativeScreenHeight, 1.3f));

		GUIStyle anyStyle = new GUIStyle();
		anyStyle .normal.background = null;  //this is the key line that makes the background of button null so that it does not overwrite or hide the background image 

		// Buttons sit right to left at offset k times (button1 width plus buttonMiddleAdjustment).
		// With width 200, adjustment 20 and native width 1200, x is 320, 540, 760 and 980. All
		// four use button1's size.
		if(GUI.Button(new Rect(nativeScreenWidth-(button1.width*4)-(buttonMiddleAdjustment*4),nativeScreenHeight - button1.height-bottomAdjustment,button1.width,button1.height),button1, anyStyle)){
			Application.LoadLevel("IRB2600_ShortArm");
		}
		if(GUI.Button(new Rect(nativeScreenWidth-(button1.width*3)-(buttonMiddleAdjustment*3),nativeScreenHeight - button1.height-bottomAdjustment,button1.width,button1.height),button2, anyStyle)){
			Application.LoadLevel("IRB2600_LongArm");
		}
		if(GUI.Button(new Rect(nativeScreenWidth-(button1.width*2)-(buttonMiddleAdjustment*2),nativeScreenHeight - button1.height-bottomAdjustment,button1.width,button1.height),button3, anyStyle)){
			Application.LoadLevel("IRB2600_ArcWelding");
		}
		if(GUI.Button(new Rect(nativeScreenWidth-(button1.width*1)-(buttonMiddleAdjustment*1),nativeScreenHeight - button1.height-bottomAdjustment,button1.width,button1.height),button4, anyStyle)){
			Application.LoadLevel("IRB2600_Machine");
		}
	}
}
