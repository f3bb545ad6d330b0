// The engine player's part, on the stand-in engine in stubs/: there are no scenes here, so each level is
// built in code from the real scripts. It runs frames at 50 a second and clicks buttons by their labels.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player {
	public const string StartLevel = "IRB2600ID_Start";
	const float step = 0.02f;

	public static void Main() {
		Begin();
		Console.WriteLine(Show());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Console.WriteLine(Command(line.Trim()));
		}
	}

	public static void Begin() {
		Levels.Register();
		Screen.width = 1200;
		Screen.height = 800;
		Engine.quit = false;
		Engine.Load(StartLevel);
		Engine.Frame(step);
	}

	// A number runs that many seconds of frames; a label clicks its button, then a frame draws the result.
	public static string Command(string line) {
		float seconds;
		if (float.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			for (int i = 0; i < Math.Round(seconds / step); i++) Engine.Frame(step);
		} else if (!Engine.drawn.Contains(line)) {
			return "No button " + line + " on screen\n" + Show();
		} else {
			Engine.Frame(step, line);
			if (!Engine.quit) Engine.Frame(step);
		}
		return Show();
	}

	public static string Show() {
		string screen = Engine.level + ": " + string.Join(" | ", Engine.drawn);
		foreach (GameObject o in Engine.objects) {
			screen += "\n  " + o.name + (o.active ? " shown " : " hidden ") + o.transform.position + " " + o.transform.rotation;
			foreach (Component c in o.components) {
				if (c is Light) screen += string.Format(" light {0} {1:F2}", On(((Light)c).enabled), ((Light)c).intensity);
				if (c is LensFlare) screen += string.Format(" flare {0} {1:F2}", On(((LensFlare)c).enabled), ((LensFlare)c).brightness);
				if (c is ParticleEmitter) screen += string.Format(" emitter {0} {1}", On(((ParticleEmitter)c).emit), ((ParticleEmitter)c).localVelocity);
			}
		}
		return screen;
	}

	static string On(bool on) { return on ? "on" : "off"; }
}
