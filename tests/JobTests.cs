using System.Linq;
using UnityEngine;
using Xunit;

// One test a job, through the scripts as the scenes join them.
public class JobTests : SceneTest {

	[Fact]
	public void CountdownShowsEachWordThenGo () {
		GameObject[] words = Scenes.Countdown();
		string shown = "";
		Engine.Run(Time.deltaTime);
		for (int second = 0; second < 6; second++) {
			shown += "|" + Scenes.Shown(words);
			Engine.Run(1);
		}
		Assert.Equal("||Ready|Ready,For|Ready,For,Fun|Go|", shown);
		Assert.DoesNotContain(words[3], Engine.scene);
	}

	[Fact]
	public void LaunchAfterCountdown () {
		Scenes.GameCamera();
		TapToJump player = Scenes.Player(6);
		Engine.Run(4.08f);
		Assert.True(player.rigidbody2D.isKinematic);
		Engine.Run(0.04f);
		Assert.False(player.rigidbody2D.isKinematic);
		Assert.Equal(6f, player.rigidbody2D.velocity.y);
		Assert.Equal(1, Played("startBoostSound"));
		Assert.True(Camera.main.GetComponent<MainCameraScript>().gameHasStarted);
	}

	[Fact]
	public void KeysAndTiltSteerAfterLaunchAndEdgesWrap () {
		Scenes.GameCamera();
		TapToJump player = Scenes.Player(0);
		Input.keysHeld.Add("a");
		Input.acceleration = new Vector3(1, 0, 0);
		Engine.Run(4.1f);
		Assert.Equal(0f, player.transform.position.x);
		Input.acceleration = new Vector3(0, 0, 0);
		Engine.Run(0.5f);
		Assert.Equal(-1.5, player.transform.position.x, 3);
		Input.keysHeld.Clear();
		Input.keysHeld.Add("d");
		Engine.Run(0.5f);
		Assert.Equal(0, player.transform.position.x, 3);
		Input.keysHeld.Clear();
		Input.acceleration = new Vector3(-1, 0, 0);
		Engine.Run(0.7f);
		Assert.InRange(player.transform.position.x, 3f, 3.6f);
		Input.acceleration = new Vector3(1, 0, 0);
		Engine.Run(0.1f);
		Assert.InRange(player.transform.position.x, -3.8f, -3.5f);
	}

	[Fact]
	public void HudFollowsScoresAndDistanceFollowsHeightEachSecond () {
		Scenes.GameCamera();
		TapToJump player = Scenes.Player(0);
		player.transform.position = new Vector3(0, 7.5f, 0);
		Engine.Run(0.5f);
		player.coinScore = 2;
		player.starScore = 3;
		player.transform.position = new Vector3(0, 9.5f, 0);
		Engine.Run(0.48f);
		Assert.Equal("2", player.coinScoreGUI.text);
		Assert.Equal("3", player.starScoreGUI.text);
		Assert.Equal(7, player.distance);
		Engine.Run(0.04f);
		Assert.Equal(9, player.distance);
	}

	[Fact]
	public void AnimationFollowsVerticalVelocity () {
		Scenes.GameCamera();
		TapToJump player = Scenes.Player(6);
		Engine.Run(4.2f);
		Assert.True(Flag(player, "VelocityUp") && !Flag(player, "VelocityDown"));
		Engine.Run(4f);
		Assert.True(Flag(player, "VelocityDown") && !Flag(player, "VelocityUp"));
	}

	[Fact]
	public void TrampolineBouncesFallingPlayerAndHidesBelow () {
		TapToJump player = FallingPlayer();
		Trampoline trampoline = AtPlayer<Trampoline>(player, "Trampoline");
		trampoline.velocity = 8;
		Engine.Run(Time.deltaTime);
		Assert.Equal(8f, player.rigidbody2D.velocity.y);
		Assert.True(Flag(player, "Flip") && Flag(trampoline, "Press"));
		Assert.Equal(1, Played("trampolineSound"));
		Engine.Run(0.9f);
		AtPlayer<Trampoline>(player, "Catapult").velocity = 14;
		Engine.Run(Time.deltaTime);
		Assert.Equal(1, Played("trampoline2Sound"));
		Assert.Equal(2, Played("characterVoice"));
		Engine.Run(1.4f);
		Assert.False(trampoline.gameObject.activeSelf);
	}

	[Fact]
	public void PickupsScoreSoundBoostAndHide () {
		Scenes.Effect("RedEffect");
		Scenes.Effect("VioletEffect");
		Scenes.Effect("GemParticle");
		TapToJump player = FallingPlayer();
		var kinds = new[] { ("RedStar", "gem1Sound", "RedEffect"), ("VioletStar", "gem2Sound", "VioletEffect"), ("BlueGem", "gem3Sound", "GemParticle"), ("Coin", "chickenSound", null) };
		foreach ((string name, string sound, string effect) in kinds) {
			UpwardsPropellerScript pickup = AtPlayer<UpwardsPropellerScript>(player, name);
			pickup.velocity = 5;
			Engine.Run(Time.deltaTime);
			Assert.Equal(5f, player.rigidbody2D.velocity.y);
			Assert.False(pickup.gameObject.activeSelf);
			Assert.Equal(1, Played(sound));
			if (effect != null) Assert.True(GameObject.FindGameObjectWithTag(effect).particleSystem.isPlaying);
		}
		Assert.Equal(3, player.coinScore);
		Assert.Equal(1, player.starScore);
	}

	[Fact]
	public void EnemyKillsSavesScoresAndLoadsGameOver () {
		TapToJump player = FallingPlayer();
		player.coinScore = 2;
		player.starScore = 3;
		AtPlayer<EnemyMover>(player, "Enemy");
		Engine.Run(Time.deltaTime);
		Assert.True(player.dead && Flag(player, "Death"));
		Assert.Equal(1, Played("deathByEnemySound"));
		Assert.Equal(new[] { 2, 3, player.distance }, new[] { "CoinScore", "StarScore", "Distance" }.Select(PlayerPrefs.GetInt));
		Engine.Run(0.98f);
		Assert.NotEqual("GameOverScene", Application.loadedLevelName);
		Engine.Run(Time.deltaTime);
		Assert.Equal("GameOverScene", Application.loadedLevelName);
	}

	[Fact]
	public void CartTurnsEveryDuration () {
		Rigidbody2D cart = Scenes.Cart().rigidbody2D;
		Engine.Run(0.5f);
		Assert.Equal(-1f, cart.velocity.x);
		Assert.Equal(-0.5f, cart.transform.position.x, 1);
		Engine.Run(1);
		Assert.Equal(1f, cart.velocity.x);
	}

	[Fact]
	public void GravityPullsOtherBodiesOnly () {
		Rigidbody2D planet = Scenes.Body("Planet", 0, 0);
		planet.gameObject.AddComponent<Gravity>();
		Rigidbody2D moon = Scenes.Body("Moon", 2, 0);
		Engine.Run(0.1f);
		Assert.True(moon.velocity.x < -0.02f);
		Assert.Equal(0f, planet.velocity.x);
	}

	[Fact]
	public void GameOverShowsScoreAndButtonSound () {
		PlayerPrefs.SetInt("CoinScore", 10);
		PlayerPrefs.SetInt("StarScore", 3);
		PlayerPrefs.SetInt("Distance", 120);
		PlayerPrefs.SetInt("noOfTimesPlayed", 4);
		FinalScoreDisplay display = Scenes.GameOver();
		Engine.Run(0.4f);
		Assert.Equal(new[] { "163", "120", "10" }, new[] { display.scoreText.text, display.distanceGUI.text, display.coinScoreGUI.text });
		Assert.False(display.scoreText.enabled);
		display.ActivateGUI();
		Assert.True(display.scoreText.enabled && display.distanceGUI.enabled);
		display.PlayButtonSound();
		Assert.Equal(1, Played("buttonSound"));
	}

	[Fact]
	public void SoundButtonTogglesMusic () {
		SoundControllerScript button = Scenes.MainMenu();
		Engine.Run(Time.deltaTime);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.True(Flag(button, "SoundOn"));
		Scenes.Tap(320, 240);
		Assert.Equal(1, Played("buttonSound"));
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.True(Flag(button, "SoundOff") && !Flag(button, "SoundOn"));
		Assert.Equal(0f, AudioListener.volume);
		Scenes.Tap(320, 240);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.True(Flag(button, "SoundOn") && !Flag(button, "SoundOff"));
		Assert.Equal(1f, AudioListener.volume);
	}
}
