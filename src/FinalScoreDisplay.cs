/*
 * Builds the game-over screen from the coin, star and distance scores saved in PlayerPrefs. It
 * shows coins, distance and a combined score, with font sizes chosen by screen width. After 0.35
 * seconds it counts this play and may show the rate-it panel, hiding the score texts until
 * ActivateGUI is called.
 */
using UnityEngine;

public class FinalScoreDisplay : MonoBehaviour {
	public GUIText scoreText;
	public GUIText distanceGUI;
	public GUIText coinScoreGUI;
	public GameObject rateIt;

	public int finalScore;
	private double aspectRatio;

	public AudioClip[] audioClipArray;
	private AudioClip buttonSound;

	public static string screenshotFilename = "someScreenshot.png";

	public void PlayButtonSound () {
		audio.PlayOneShot(buttonSound);
	}
	void HandleRateItPlayerPreferences () {
		if (!PlayerPrefs.HasKey ("noOfTimesPlayed")) {
			PlayerPrefs.SetInt("noOfTimesPlayed", 0);
		}
		// The check above has just created the key if it was missing, so this branch runs on every
		// call.
		if (PlayerPrefs.HasKey("noOfTimesPlayed")) {
			int timesPlayed = PlayerPrefs.GetInt("noOfTimesPlayed");
			timesPlayed = timesPlayed + 1;
			PlayerPrefs.SetInt("noOfTimesPlayed", timesPlayed);
			if (!PlayerPrefs.HasKey("mustNotShowRateIt") && !PlayerPrefs.HasKey("alreadyRated")) {
				// For example, the panel appears on plays 5, 10 and 15, unless either opt-out key
				// exists.
				if (timesPlayed % 5 == 0) { // remind to rate every 5 games
					rateIt.SetActive (true);
					DeactivateGUI ();
				}
			}
		}				
	}
	void Start () {
		rateIt.SetActive(false);
		
		// The array needs at least one clip, or this throws.
		buttonSound = audioClipArray[0];

		Invoke("HandleRateItPlayerPreferences", 0.35f);

		// GetInt gives 0 for a key that was never saved.
		int coinScore = PlayerPrefs.GetInt("CoinScore");
		int starScore = PlayerPrefs.GetInt("StarScore");		
		coinScoreGUI.text = coinScore.ToString();

		int distance = PlayerPrefs.GetInt ("Distance");
		distanceGUI.text = distance.ToString();
		
		// Coins count four times. For example, 10 coins, 3 stars and distance 200 give 40 + 3 +
		// 200 = 243.
		finalScore = (coinScore * 4) + starScore + distance;
		scoreText.text = finalScore.ToString();		
		HandleFontSize ();		
	}

	void DeactivateGUI () {
		scoreText.enabled = false;
		distanceGUI.enabled = false;
		coinScoreGUI.enabled = false;
	}
	public void ActivateGUI () {
		scoreText.enabled = true;
		distanceGUI.enabled = true;
		coinScoreGUI.enabled = true;
	}	

	void HandleFontSize () {
		aspectRatio = (float)Screen.height / Screen.width;
        //round to two digits
		aspectRatio = System.Math.Round(aspectRatio, 2);
		
		// For example, a width of 480 falls in the middle band and gets size 50.
		if (Screen.width < 400f) {
			scoreText.fontSize = 35;
			distanceGUI.fontSize = 35;
			coinScoreGUI.fontSize = 35;	
		}
		else if (Screen.width >= 400f && Screen.width < 800f) {
			scoreText.fontSize = 50;
			distanceGUI.fontSize = 50;
			coinScoreGUI.fontSize = 50;				
		}				
		else {
			scoreText.fontSize = 90;
			distanceGUI.fontSize = 90;	
			coinScoreGUI.fontSize = 90;
		}
	}

}
