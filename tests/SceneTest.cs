using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's scene, input and PlayerPrefs are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and PlayerPrefs, no input, sound on and a 480x800 screen,
// and builds its objects with the example's scene builders; the console shows the sounds played.
public abstract class SceneTest {
	readonly StringWriter console = new StringWriter();

	protected SceneTest () {
		Application.LoadLevel("");
		PlayerPrefs.DeleteAll();
		AudioListener.volume = 1;
		Input.keysHeld.Clear();
		Input.touches = new Touch[0];
		Input.acceleration = new Vector3(0, 0, 0);
		Screen.width = 480;
		Screen.height = 800;
		Console.SetOut(console);
	}

	protected int Played (string clip) {
		return console.ToString().Split('\n').Count(line => line == "sound: " + clip);
	}

	// The game camera and a player launched with no force: falling from y = 0 once the burst ends.
	protected static TapToJump FallingPlayer () {
		Scenes.GameCamera();
		TapToJump player = Scenes.Player(0);
		Engine.Run(6.62f);
		return player;
	}

	// A new object with script T where the player is, met in the next frame.
	protected static T AtPlayer<T> (TapToJump player, string name) where T : MonoBehaviour, new() {
		return Scenes.Thing<T>(name, player.transform.position.x, player.transform.position.y);
	}

	protected static bool Flag (Component component, string name) {
		return component.GetComponent<Animator>().GetBool(name);
	}
}
