/*
 * These tests drive the showroom the way a user would, by typing button labels and seconds into
 * Player.Command, and then read the scripts' public fields. Each test starts with Player.Begin,
 * which loads the start screen and runs one frame. Clicking a picture runs a frame whose end loads
 * the new level, then one more frame so the level's scripts have run Start, Update and OnGUI. Find
 * looks up live objects by name in Engine.objects, so each lookup must come after the level is
 * loaded.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one static world, so every test stays in this one class and xunit runs them in turn.
public class ShowroomTests {
	static T Find<T>(string name) where T : Component {
		// First throws InvalidOperationException when no object has the name. GetComponent gives
		// null when the object has no T.
		return Engine.objects.First(o => o.name == name).GetComponent<T>();
	}

	static void Open(string picture) {
		Player.Begin();
		Player.Command(picture);
	}

	[Fact]
	public void EachPictureOpensItsLevelAndQuitEndsThePlayer() {
		foreach (string picture in new[] { "ShortArm", "LongArm", "ArcWelding", "Machine" }) {
			Open(picture);
			Assert.Equal("IRB2600_" + picture, Engine.level);
		}
		// Begin resets quit and returns to the start screen, where "Quit" must be a drawn label.
		// Otherwise Command only reports that the button is missing, and quit stays false.
		Player.Begin();
		Player.Command("Quit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void BackReturnsToTheStartAndAPanelWithoutPositionsDrawsOnlyBack() {
		Open("ArcWelding");
		// drawn lists labels in drawing order: the window title added by GUILayout.Window comes
		// first, then the buttons inside it.
		Assert.Equal(new[] { "IRB 2600 ID", "Back" }, Engine.drawn);
		Player.Command("Back");
		Assert.Equal(Player.StartLevel, Engine.level);
	}

	[Fact]
	public void MountingMovesTheRobotAndShowsOnlyItsPlatform() {
		Open("LongArm");
		Player.Command("Tilted mounting");
		RobotPosSwitch robot = Find<RobotPosSwitch>("Long arm robot");
		Assert.Equal(robot.newPosRobot[2].position, robot.transform.position);
		Assert.Equal(robot.newPosRobot[2].rotation, robot.transform.rotation);
		Assert.Equal(new[] { false, false, true, false, false }, robot.newPlatform.Select(p => p.active));
		// An index equal to the array length (5 here) lies past both five-element arrays.
		Assert.Throws<IndexOutOfRangeException>(() => robot.ChangeRobotPosition(robot.newPosRobot.Length));
	}

	[Fact]
	public void WorkingRangeFlipsEachObject() {
		Open("ShortArm");
		GameObject[] range = Find<GUIirbShowroom>("Side panel").WorkingRangeObjects;
		Player.Command("Working Range");
		// The first Working Range click swaps the starting true, false pair, and a second click
		// restores it.
		Assert.Equal(new[] { false, true }, range.Select(o => o.active));
		Player.Command("Working Range");
		Assert.Equal(new[] { true, false }, range.Select(o => o.active));
	}

	[Fact]
	public void MachineCycleSwapsPiecesAndSmoke() {
		Open("Machine");
		HideShowAnimation tending = Find<HideShowAnimation>("Machine tending");
		ParticleEmitter smoke = tending.particleObject.GetComponent<ParticleEmitter>();
		// Seconds to run, then the piece shown, whether smoke is emitted and how fast it rises.
		var steps = new[] {
			("0.5", 0, false, 0f), ("1", 1, false, 0), ("2", 2, false, 0), ("4.3", 3, false, 0), ("0.5", 3, true, 0),
			("0.5", 3, true, 0.5f), ("1.5", 4, false, 0), ("2", 5, false, 0), ("2", 0, false, 0), ("1", 1, false, 0) };
		// Each entry runs round(seconds / 0.02) frames, for example 215 for "4.3". Counting the
		// level's first frame, the animation clock stands at about 0.5, 1.5, 3.5, 7.8, 8.3, 8.8,
		// 10.3, 12.3, 14.3 and 15.3 seconds after successive entries.
		foreach (var (seconds, piece, emit, rise) in steps) {
			Player.Command(seconds);
			Assert.Equal(Enumerable.Range(0, 6).Select(i => i == piece), tending.newStycken.Select(p => p.active));
			Assert.Equal(emit, smoke.emit);
			// The comparison is exact, so the script must set the rise speed to exactly 0 or 0.5.
			Assert.Equal(rise, smoke.localVelocity.y);
		}
	}

	[Fact]
	public void WeldSpotEffectsFollowIsWeldingWithinTheirBounds() {
		Open("ArcWelding");
		WeldSpotControl weld = Find<WeldSpotControl>("Weld spot");
		for (int i = 0; i < 4; i++) {
			// Each run of "0.3" is 15 frames, and the bounds are checked after every run.
			Player.Command("0.3");
			Assert.True(weld.flare.enabled && weld.light.enabled && weld.smoke.emit && weld.sparks.emit);
			Assert.InRange(weld.flare.brightness, weld.flareBrightnessMin, weld.flareBrightnessMax);
			Assert.InRange(weld.light.intensity, weld.lightBrightnessMin, weld.lightBrightnessMax);
		}
		weld.isWelding = false;
		// "0.02" is a single frame, so all four effects must turn off within the first Update
		// after isWelding goes false.
		Player.Command("0.02");
		Assert.False(weld.flare.enabled || weld.light.enabled || weld.smoke.emit || weld.sparks.emit);
	}
}
