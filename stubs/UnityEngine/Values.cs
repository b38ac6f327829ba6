// Stand-in for the Unity engine's value types and static services, which are not rebuilt; the
// host sets Input and Screen as a player and a phone would.
using System.Collections.Generic;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public override string ToString () { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public static class Time {
		public const float deltaTime = 0.02f;
		public static float time;
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		public static int Range (int min, int max) { return random.Next(min, max); }
	}

	public static class Debug {
		public static void Log (object message) { System.Console.WriteLine(message); }
	}

	public enum TouchPhase { Began, Ended }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static readonly HashSet<string> keysHeld = new HashSet<string>();
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		public static bool mouseButtonDown;
		public static Vector3 mousePosition;

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches[index]; }
		public static bool GetKey (string name) { return keysHeld.Contains(name); }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseButtonDown; }
	}

	public static class Screen {
		public static int width = 480;
		public static int height = 800;
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static bool HasKey (string key) { return values.ContainsKey(key); }
		public static int GetInt (string key) { int value; values.TryGetValue(key, out value); return value; }
		public static void SetInt (string key, int value) { values[key] = value; }
		public static void DeleteAll () { values.Clear(); }
	}

	public static class Application {
		public static string loadedLevelName;

		// Clears the scene; the host then builds the level by that name.
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Engine.scene.Clear();
		}
	}
}
