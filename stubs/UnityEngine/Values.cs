// A stand-in for the Unity engine: the value types and static helpers that the scripts in src/ call.
namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3(0, 0, 0);
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	// Kept as its parts: translation, rotation and scale.
	public struct Matrix4x4 {
		public Vector3 position, scale;
		public Quaternion rotation;
		public static Matrix4x4 identity { get { return TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1)); } }
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4 { position = pos, rotation = q, scale = s }; }
	}

	public static class Screen {
		public static int width = 1200;
		public static int height = 800;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t) {
			if (t < 0) t = 0;
			if (t > 1) t = 1;
			return a + (b - a) * t;
		}
	}

	public static class Random {
		static System.Random random = new System.Random();
		/// <summary>
		/// Unity's float Range can return max, but NextDouble is below 1, so this stub never
		/// returns max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Debug {
		public static void Log(object message) { System.Console.Error.WriteLine(message); }
	}
}
