/*
 * When the player's trigger touches this object and the player is neither power-jumping nor dead,
 * it plays the enemy-death sound through the main camera's LevelGeneratorScript, knocks the player
 * downward, starts the death animation, marks the player dead and saves scores.
 */
using UnityEngine;

public class EnemyMover : MonoBehaviour {
	
	private LevelGeneratorScript levelGeneratorScript;

	private void Start () {
	
	}

	private void OnTriggerEnter2D (Collider2D other) {
		if(other.gameObject.tag == "Player") {
			TapToJump dude = other.gameObject.GetComponent<TapToJump>();
			
			// The dead flag set below stops a second contact from repeating the sound, save and
			// scene load.
			if(!dude.powerJumpModeActive && !dude.dead) {
				
				levelGeneratorScript = Camera.main.GetComponent<LevelGeneratorScript>();
				levelGeneratorScript.PlayDeathByEnemy();
			
				other.gameObject.rigidbody2D.velocity = new Vector2(0, -1);
				Animator anim = other.gameObject.GetComponent<Animator>();
				
				anim.SetTrigger ("Death");
				
				dude = other.gameObject.GetComponent<TapToJump>();
				dude.dead = true;
				
				// FinalScoreDisplay reads these keys back to build the final score.
				PlayerPrefs.SetInt("CoinScore", dude.coinScore);
				PlayerPrefs.SetInt("StarScore", dude.starScore);
				PlayerPrefs.SetInt ("Distance", dude.distance);
				
				// The scene load waits one second, so the death animation can play.
				Invoke("GameOverScreen", 1f);			
			}
		}	
	}

	void GameOverScreen () {

		Application.LoadLevel("GameOverScene");
	}
}
