// The five levels, built in code as their scenes would be, with the scripts' public fields wired.
using UnityEngine;

public static class Levels {
	/// <summary>
	/// Engine.Load finds each builder by its level name here, and a name that was never registered
	/// throws KeyNotFoundException. The tests expect each picture to open "IRB2600_" followed by
	/// that picture's name.
	/// </summary>
	public static void Register() {
		Engine.levels[Player.StartLevel] = Start;
		Engine.levels["IRB2600_ShortArm"] = () => Arm("Short arm robot");
		Engine.levels["IRB2600_LongArm"] = () => Arm("Long arm robot");
		Engine.levels["IRB2600_ArcWelding"] = ArcWelding;
		Engine.levels["IRB2600_Machine"] = Machine;
	}

	static void Start() {
		// The stub GUI matches a texture button to a click by the texture's name. So "ShortArm",
		// "LongArm", "ArcWelding" and "Machine" are the labels Player.Command must type to open a
		// level.
		StartGUI gui = new GameObject("Start screen").AddComponent<StartGUI>();
		gui.button1 = Picture("ShortArm");
		gui.button2 = Picture("LongArm");
		gui.button3 = Picture("ArcWelding");
		gui.button4 = Picture("Machine");
	}

	// A blank placeholder for the picture that opens a level.
	static Texture Picture(string name) {
		// The stub draws nothing, so width and height play no part in input; only the name is used
		// to match a click.
		return new Texture { name = name, width = 200, height = 100 };
	}

	static GUIirbShowroom Panel() {
		return new GameObject("Side panel").AddComponent<GUIirbShowroom>();
	}

	// Places and turns of the mountings, in the order of the panel's buttons.
	static readonly string[] mountings = { "Floor", "Shelf", "Tilted", "Ceiling", "Wall" };
	/// <summary>
	/// Entry i gives the turn for mountings[i]. For example, (0, .7, 0, .7) is close to a quarter
	/// turn about y, and (1, 0, 0, 0) is a half turn about x, which puts the ceiling mount upside
	/// down.
	/// </summary>
	static readonly Quaternion[] turns = { Quaternion.identity, new Quaternion(0, .7f, 0, .7f), new Quaternion(.4f, 0, 0, .9f), new Quaternion(1, 0, 0, 0), new Quaternion(0, 0, .7f, .7f) };

	static void Arm(string robotName) {
		RobotPosSwitch robot = new GameObject(robotName).AddComponent<RobotPosSwitch>();
		robot.newPosRobot = new Transform[5];
		robot.newPlatform = new GameObject[5];
		// The five places, platforms, mountings and turns share indices 0 to 4. Position i is (i,
		// i % 3, -i), so the wall place at i = 4 sits at (4, 1, -4).
		for (int i = 0; i < 5; i++) {
			Transform place = robot.newPosRobot[i] = new GameObject(mountings[i] + " position").transform;
			place.position = new Vector3(i, i % 3, -i);
			place.rotation = turns[i];
			// At load only the floor platform is shown. The tests then expect exactly the chosen
			// mounting's platform to be active.
			robot.newPlatform[i] = new GameObject(mountings[i] + " platform") { active = i == 0 };
		}
		GUIirbShowroom panel = Panel();
		panel.robotPosSwitch = robot;
		// The first object starts shown and the second starts hidden, so each click of the working
		// range button swaps which of the two is visible.
		panel.WorkingRangeObjects = new GameObject[] { new GameObject("Working range"), new GameObject("Working range outline") { active = false } };
	}

	static void ArcWelding() {
		GameObject spot = new GameObject("Weld spot");
		WeldSpotControl weld = spot.AddComponent<WeldSpotControl>();
		// The flare and the light sit on the spot itself, while smoke and sparks get objects of
		// their own. Each min is below its max, and the tests check brightness stays inside these
		// pairs.
		weld.flare = spot.AddComponent<LensFlare>();
		weld.light = spot.AddComponent<Light>();
		weld.smoke = new GameObject("Weld smoke").AddComponent<ParticleEmitter>();
		weld.sparks = new GameObject("Sparks").AddComponent<ParticleEmitter>();
		weld.flareBrightnessMin = 0.5f;
		weld.flareBrightnessMax = 1.5f;
		weld.lightBrightnessMin = 2;
		weld.lightBrightnessMax = 4;
		weld.randIntervalTime = 0.5f;
		weld.speed = 4;
		weld.isWelding = true; // in the engine an animation keys it
		// Without position buttons, the panel draws only its title and Back, which is exactly what
		// the tests check for this level.
		Panel().showPositionButtons = false;
	}

	static void Machine() {
		HideShowAnimation tending = new GameObject("Machine tending").AddComponent<HideShowAnimation>();
		tending.newStycken = new GameObject[6];
		for (int i = 0; i < 6; i++) tending.newStycken[i] = new GameObject("Workpiece " + i);
		tending.particleObject = new GameObject("Machine smoke");
		tending.particleObject.AddComponent<ParticleEmitter>();
		tending.animationObject = new GameObject("Robot cell");
		// Engine.Frame adds deltaTime to every state of every Animation each frame. This state's
		// time is therefore the level's clock, and the stub's indexer throws for any other state
		// name.
		tending.animationObject.AddComponent<Animation>().states["C4D Animation Take"] = new AnimationState();
		// The piece is in the machine from 3 to 10 seconds, across the script's 8 to 9 second smoke window.
		tending.orgStyckeRobot = 1;
		tending.orgStyckeMachine = 3;
		tending.klartStyckeMachine = 7;
		tending.rokMachine = 8.5f;
		tending.klartStyckeRobot = 10;
		tending.klartStyckeBand = 12;
		// The times increase from 1 to 14 seconds, and animationKlar is the last of them.
		tending.animationKlar = 14;
		Panel().showPositionButtons = false;
	}
}
