// Stand-in for the Unity engine's components, which are not rebuilt: each keeps the values that
// the scripts set and read, and sound is a line on the console.
using System.Collections.Generic;

namespace UnityEngine {

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public void Translate (Vector3 translation) {
			position += translation;
		}

		public void Translate (float x, float y, float z) {
			Translate(new Vector3(x, y, z));
		}
	}

	public class Camera : Component {
		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>(); } }

		// Orthographic, half the screen's height is 5 world units.
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			float unitsPerPixel = 5f / (Screen.height / 2f);
			return new Vector3(transform.position.x + (position.x - Screen.width / 2f) * unitsPerPixel,
				transform.position.y + (position.y - Screen.height / 2f) * unitsPerPixel, position.z);
		}
	}

	public class Animator : Component {
		readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public void SetBool (string name, bool value) {
			parameters[name] = value;
		}

		public void SetTrigger (string name) {
			parameters[name] = true;
		}

		public bool GetBool (string name) {
			bool value;
			parameters.TryGetValue(name, out value);
			return value;
		}
	}

	public class AudioClip : Object {
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) {
			if (AudioListener.volume > 0) System.Console.WriteLine("sound: " + clip.name);
		}
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}
	}

	public class GUIText : Component {
		public string text;
		public int fontSize;
		public bool enabled = true;
	}
}
