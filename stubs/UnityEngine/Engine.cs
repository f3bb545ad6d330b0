// A stand-in for the Unity engine: its frame loop, level loading and a GUI that draws nothing: a button
// records its label and returns true in the frame in which it is clicked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>(); // builders, by level name
		public static string level;
		public static bool quit;
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> drawn = new List<string>(); // labels drawn in the last frame
		internal static string nextLevel;
		static string click;
		static float time;
		static List<KeyValuePair<float, IEnumerator>> waiting = new List<KeyValuePair<float, IEnumerator>>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		static List<MonoBehaviour> Scripts(bool activeOnly) {
			return objects.Where(o => o.active || !activeOnly).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		static void Call(MonoBehaviour script, string method) {
			MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null) info.Invoke(script, null);
		}

		public static void Load(string name) {
			objects.Clear();
			waiting.Clear();
			started.Clear();
			level = name;
			levels[name]();
			foreach (MonoBehaviour script in Scripts(false)) Call(script, "Awake");
		}

		// Runs a coroutine to its next yield, and keeps it until its wait has passed.
		internal static void Resume(IEnumerator routine) {
			if (!routine.MoveNext()) return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			waiting.Add(new KeyValuePair<float, IEnumerator>(time + (wait == null ? 0 : wait.seconds), routine));
		}

		public static void Frame(float deltaTime, string clicked = null) {
			Time.deltaTime = deltaTime;
			time += deltaTime;
			click = clicked;
			foreach (var due in waiting.Where(w => w.Key <= time).ToList()) {
				waiting.Remove(due);
				Resume(due.Value);
			}
			foreach (MonoBehaviour script in Scripts(true)) {
				if (started.Add(script)) Call(script, "Start");
				Call(script, "Update");
			}
			foreach (Animation animation in objects.Select(o => o.animation).Where(a => a != null)) {
				foreach (AnimationState state in animation.states.Values) state.time += deltaTime;
			}
			drawn.Clear();
			foreach (MonoBehaviour script in Scripts(true)) {
				GUI.matrix = Matrix4x4.identity;
				Call(script, "OnGUI");
			}
			click = null;
			if (nextLevel != null) {
				string name = nextLevel;
				nextLevel = null;
				Load(name);
			}
		}

		internal static bool Button(string label) {
			drawn.Add(label);
			return label == click;
		}
	}

	public static class Application {
		public static void LoadLevel(string name) { Engine.nextLevel = name; }
		public static void Quit() { Engine.quit = true; }
	}

	public static class GUI {
		public delegate void WindowFunction(int id);
		public static Matrix4x4 matrix = Matrix4x4.identity;
		/// <summary>
		/// Unlike Unity, this stub ignores position and gives true only in the frame whose click
		/// equals the text.
		/// </summary>
		public static bool Button(Rect position, string text) { return Engine.Button(text); }
		/// <summary>
		/// Unlike Unity, where this lets a window be dragged, the body is empty here.
		/// </summary>
		public static void DragWindow() { }
		/// <summary>
		/// Unlike Unity, this stub draws no image and matches the click by the texture's name.
		/// </summary>
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Engine.Button(image.name); }
	}

	public static class GUILayout {
		public static Rect Window(int id, Rect screenRect, GUI.WindowFunction func, string text) {
			Engine.drawn.Add(text);
			func(id);
			return screenRect;
		}
		public static bool Button(string text) { return Engine.Button(text); }
		/// <summary>
		/// Unlike Unity, which adds layout space, this stub does nothing.
		/// </summary>
		public static void Space(float pixels) { }
	}
}
