using System.Linq;
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on, each case once.
public class RuleTests : SceneTest {

	[Fact]
	public void FontSizeBandsStartAt400And800 () {
		foreach ((int width, int size) in new[] { (399, 35), (400, 50), (800, 90) }) {
			Application.LoadLevel("");
			Screen.width = width;
			Scenes.GameCamera();
			TapToJump player = Scenes.Player(0);
			FinalScoreDisplay display = Scenes.GameOver();
			Engine.Run(Time.deltaTime);
			Assert.Equal(size, player.coinScoreGUI.fontSize);
			Assert.Equal(size, display.scoreText.fontSize);
		}
	}

	[Fact]
	public void RateItShowsOnFifthGameUnlessOptedOut () {
		Assert.Equal(new[] { false, false, false, false, true }, Games(5));
		foreach (string optOut in new[] { "mustNotShowRateIt", "alreadyRated" }) {
			PlayerPrefs.DeleteAll();
			PlayerPrefs.SetInt(optOut, 1);
			Assert.DoesNotContain(true, Games(5));
		}
	}

	static bool[] Games (int count) {
		return Enumerable.Range(0, count).Select(game => {
			Application.LoadLevel("GameOverScene");
			FinalScoreDisplay display = Scenes.GameOver();
			Engine.Run(0.4f);
			return display.rateIt.activeSelf;
		}).ToArray();
	}

	[Fact]
	public void RisingPlayerIsNotBounced () {
		Scenes.GameCamera();
		TapToJump player = Scenes.Player(6);
		Engine.Run(4.2f);
		AtPlayer<Trampoline>(player, "Trampoline").velocity = 8;
		Engine.Run(Time.deltaTime);
		Assert.False(Flag(player, "Flip"));
		Assert.Equal(0, Played("trampolineSound"));
	}

	[Fact]
	public void DeadPlayerIsNotKilledAgainNorBouncedNorBoosted () {
		TapToJump player = FallingPlayer();
		AtPlayer<EnemyMover>(player, "Enemy");
		Engine.Run(Time.deltaTime);
		AtPlayer<EnemyMover>(player, "Enemy");
		AtPlayer<Trampoline>(player, "Trampoline").velocity = 8;
		UpwardsPropellerScript pickup = AtPlayer<UpwardsPropellerScript>(player, "Coin");
		Engine.Run(Time.deltaTime);
		Assert.Equal(1, Played("deathByEnemySound"));
		Assert.False(Flag(player, "Flip"));
		Assert.True(player.starScore == 0 && pickup.gameObject.activeSelf);
	}

	[Fact]
	public void EnemySparesPowerJump () {
		TapToJump player = FallingPlayer();
		player.powerJumpModeActive = true;
		AtPlayer<EnemyMover>(player, "Enemy");
		Engine.Run(1.1f);
		Assert.False(player.dead);
		Assert.Equal(0, Played("deathByEnemySound"));
		Assert.Equal("", Application.loadedLevelName);
	}

	[Fact]
	public void Ratio133WidensWrapBoundary () {
		Screen.width = 768;
		Screen.height = 1024;
		Scenes.GameCamera();
		TapToJump player = Scenes.Player(0);
		player.transform.position = new Vector3(4, 0, 0);
		Engine.Run(Time.deltaTime);
		Assert.Equal(4f, player.transform.position.x);
		player.transform.position = new Vector3(4.3f, 0, 0);
		Engine.Run(Time.deltaTime);
		Assert.Equal(-4.2, player.transform.position.x, 3);
	}

	[Fact]
	public void TouchBesideSoundButtonChangesNothing () {
		SoundControllerScript button = Scenes.MainMenu();
		Engine.Run(Time.deltaTime);
		Scenes.Tap(100, 700);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.True(Flag(button, "SoundOn"));
		Assert.Equal(0, Played("buttonSound"));
	}
}
