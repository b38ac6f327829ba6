using UnityEngine;

/// <summary>
/// Main menu: plays the button sound through its own audio.
/// </summary>
public class MainMenuOptions : MonoBehaviour {

	public AudioClip buttonSound;

	public void playButtonSound () {
		audio.PlayOneShot(buttonSound);
	}
}
