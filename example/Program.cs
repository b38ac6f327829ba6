// The host's run: the main menu, one game and five game-over screens, one after another.
using System;
using UnityEngine;

public static class Program {

	static TapToJump player;
	static GameObject[] words;
	static Rigidbody2D cart;
	static GameObject planet, moon;
	static float start;

	static void Main () {
		Console.WriteLine("== Main menu");
		SoundControllerScript button = Scenes.MainMenu();
		Engine.Run(0.1f);
		PrintMusic("started", button);
		// The button stands at world (1, -2): screen point (320, 240) on a 480x800 screen.
		Scenes.Tap(320, 240);
		PrintMusic("tapped the button", button);
		Scenes.Tap(320, 240);
		PrintMusic("tapped the button", button);
		Scenes.Tap(100, 700);
		PrintMusic("tapped beside it", button);

		Console.WriteLine("== Game");
		Application.LoadLevel("GameScene");
		BuildGame();
		start = Time.time;
		Play(1.5f);
		// Gravity prints a line for each body it pulls in each frame, so the planet is on briefly.
		planet.SetActive(true);
		Engine.Run(0.1f);
		planet.SetActive(false);
		Console.WriteLine("gravity: moon pulled to " + moon.transform.position + " at speed " + moon.rigidbody2D.velocity.x.ToString("F2") + ", planet stays at " + planet.transform.position);
		Play(1.4f);
		Hold("d", 1f, "\"d\" held before the launch");
		Play(0.5f);
		Hold("d", 0.5f, "\"d\" held");
		Input.acceleration = new Vector3(-0.5f, 0, 0);
		Play(0.5f, "tilted left");
		Input.acceleration = new Vector3(0, 0, 0);
		Until("Coin picked", () => player.starScore == 1);
		Until("bounced on the trampoline", () => player.GetComponent<Animator>().GetBool("Flip"));
		Hold("d", 0.84f, "\"d\" held toward the catapult");
		Until("bounced on the catapult", () => player.rigidbody2D.velocity.y > 13);
		Hold("d", 0.5f, "\"d\" held past the right edge");
		Until("hit the enemy", () => player.dead);
		float death = Time.time;
		for (int frame = 0; frame < 100 && Application.loadedLevelName != "GameOverScene"; frame++) Engine.Run(Time.deltaTime);
		Console.WriteLine(Application.loadedLevelName + " loaded " + (Time.time - death).ToString("F2") + " s after the death");

		for (int game = 1; game <= 5; game++) {
			Console.WriteLine("== Game over, game " + game);
			Application.LoadLevel("GameOverScene");
			FinalScoreDisplay display = Scenes.GameOver();
			Engine.Run(0.5f);
			Console.WriteLine("score " + display.scoreText.text + ", distance " + display.distanceGUI.text + ", coins " + display.coinScoreGUI.text
				+ ", font size " + display.scoreText.fontSize + ", rate it shown: " + display.rateIt.activeSelf);
		}
	}

	static void BuildGame () {
		Scenes.GameCamera();
		player = Scenes.Player(6);
		words = Scenes.Countdown();
		string[] pickups = { "RedStar", "VioletStar", "BlueGem", "Coin" };
		for (int i = 0; i < pickups.Length; i++)
			Scenes.Thing<UpwardsPropellerScript>(pickups[i], 0, 17 + 3 * i).velocity = 10;
		Scenes.Effect("RedEffect");
		Scenes.Effect("VioletEffect");
		Scenes.Effect("GemParticle");
		Scenes.Thing<Trampoline>("Trampoline", 0, 22).velocity = 8;
		Scenes.Thing<Trampoline>("Catapult", 2.5f, 19.5f).velocity = 14;
		Scenes.Thing<EnemyMover>("Enemy", -3.6f, 20);
		cart = Scenes.Cart().rigidbody2D;
		planet = Scenes.Body("Planet", -20, -20).gameObject;
		planet.rigidbody2D.mass = 5;
		planet.AddComponent<Gravity>();
		planet.SetActive(false);
		moon = Scenes.Body("Moon", -18, -20).gameObject;
	}

	static void Hold (string key, float seconds, string what) {
		Input.keysHeld.Add(key);
		Play(seconds, what);
		Input.keysHeld.Remove(key);
	}

	// Runs in half-second steps, printing the HUD, the distance and the player after each.
	static void Play (float seconds, string what = "") {
		for (float left = seconds; left > 0.001f; left -= 0.5f) {
			Engine.Run(Math.Min(left, 0.5f));
			Print(what);
		}
	}

	// Runs frame by frame until the player's state shows the event, as a player watching would.
	static void Until (string what, Func<bool> happened) {
		for (int frame = 0; frame < 500 && !happened(); frame++) Engine.Run(Time.deltaTime);
		Print(what);
	}

	static void Print (string what) {
		Console.WriteLine("t=" + (Time.time - start).ToString("F2") + " " + what + " player " + player.transform.position + " velocity " + player.rigidbody2D.velocity.y.ToString("F1")
			+ " coins " + player.coinScoreGUI.text + " stars " + player.starScoreGUI.text + " distance " + player.distance
			+ " words " + Scenes.Shown(words) + " cart " + cart.velocity.x.ToString("F1"));
	}

	static void PrintMusic (string what, SoundControllerScript button) {
		Animator animator = button.GetComponent<Animator>();
		Console.WriteLine(what + ": music " + PlayerPrefs.GetInt("music") + ", SoundOn " + animator.GetBool("SoundOn") + ", SoundOff " + animator.GetBool("SoundOff") + ", volume " + AudioListener.volume);
	}
}
