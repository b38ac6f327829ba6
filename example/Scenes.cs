// Plays the host's part in place of Unity's player: builds each scene's objects in code as the
// scene would hold them (clips and art are blank placeholders with names), sets input as a player
// would, runs the stand-in's frame loop and prints what happened.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes {

	public static AudioClip Clip (string name) {
		return new AudioClip { name = name };
	}

	public static GameObject Camera () {
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		return camera;
	}

	// The game camera, with a clip named after each of LevelGeneratorScript's sounds.
	public static LevelGeneratorScript GameCamera () {
		GameObject camera = Camera();
		LevelGeneratorScript sounds = camera.AddComponent<LevelGeneratorScript>();
		foreach (FieldInfo field in typeof(LevelGeneratorScript).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(sounds, Clip(field.Name));
		camera.AddComponent<MainCameraScript>();
		return sounds;
	}

	public static TapToJump Player (float forceY) {
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Collider2D>();
		player.AddComponent<Animator>();
		TapToJump script = player.AddComponent<TapToJump>();
		script.force = new Vector2(0, forceY);
		script.speed = 3;
		script.accelerationFactor = 0.12f;
		script.coinScoreGUI = new GameObject("CoinScore").AddComponent<GUIText>();
		script.starScoreGUI = new GameObject("StarScore").AddComponent<GUIText>();
		return script;
	}

	// An object with a circle collider, an Animator and the script T, at (x, y).
	public static T Thing<T> (string name, float x, float y) where T : MonoBehaviour, new() {
		GameObject thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, 0);
		thing.AddComponent<Collider2D>();
		thing.AddComponent<Animator>();
		return thing.AddComponent<T>();
	}

	// The countdown with one second for each word; returns Ready, For, Fun and Go.
	public static GameObject[] Countdown () {
		GetSetGo countdown = new GameObject("GetSetGo").AddComponent<GetSetGo>();
		GameObject[] words = new[] { "Ready", "For", "Fun", "Go" }.Select(word => new GameObject(word)).ToArray();
		countdown.Ready = words[0];
		countdown.For = words[1];
		countdown.Fun = words[2];
		countdown.Go = words[3];
		countdown.readyForFunDuration = 1;
		countdown.interval = 1;
		countdown.GoDisplayTime = 1;
		return words;
	}

	public static string Shown (GameObject[] words) {
		return string.Join(",", words.Where(w => Engine.scene.Contains(w) && w.activeSelf).Select(w => w.name));
	}

	public static CartMover Cart () {
		GameObject cart = new GameObject("Cart");
		cart.AddComponent<Rigidbody2D>().gravityScale = 0;
		CartMover mover = cart.AddComponent<CartMover>();
		mover.velocityX = 1;
		mover.duration = 1;
		return mover;
	}

	// A body floating in space, with a circle collider, at (x, y).
	public static Rigidbody2D Body (string name, float x, float y) {
		GameObject body = new GameObject(name);
		body.transform.position = new Vector3(x, y, 0);
		body.AddComponent<Collider2D>();
		Rigidbody2D rigidbody = body.AddComponent<Rigidbody2D>();
		rigidbody.gravityScale = 0;
		return rigidbody;
	}

	public static ParticleSystem Effect (string tag) {
		return new GameObject(tag) { tag = tag }.AddComponent<ParticleSystem>();
	}

	public static SoundControllerScript MainMenu () {
		Camera().AddComponent<SoundAdjustment>();
		GameObject options = new GameObject("MainMenuOptions");
		options.AddComponent<AudioSource>();
		MainMenuOptions menu = options.AddComponent<MainMenuOptions>();
		menu.buttonSound = Clip("buttonSound");
		SoundControllerScript button = Thing<SoundControllerScript>("SoundButton", 1, -2);
		button.mainMenuOptionsScript = menu;
		return button;
	}

	public static FinalScoreDisplay GameOver () {
		GameObject rateIt = new GameObject("RateIt");
		GameObject display = new GameObject("FinalScore");
		display.AddComponent<AudioSource>();
		FinalScoreDisplay script = display.AddComponent<FinalScoreDisplay>();
		script.scoreText = new GameObject("Score").AddComponent<GUIText>();
		script.distanceGUI = new GameObject("Distance").AddComponent<GUIText>();
		script.coinScoreGUI = new GameObject("Coins").AddComponent<GUIText>();
		script.rateIt = rateIt;
		script.audioClipArray = new[] { Clip("buttonSound") };
		return script;
	}

	// A finger that lands on the screen point and lifts in the next frame.
	public static void Tap (float x, float y) {
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) } };
		Engine.Run(Time.deltaTime);
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(x, y) } };
		Engine.Run(Time.deltaTime);
		Input.touches = new Touch[0];
	}
}
