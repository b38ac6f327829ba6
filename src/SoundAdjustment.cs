using UnityEngine;

/// <summary>
/// On the main camera: applies the stored "music" value (1 on, 0 off) to all game audio.
/// </summary>
public class SoundAdjustment : MonoBehaviour {

	void Start () {
		adjustSound();
	}

	public void adjustSound () {
		AudioListener.volume = PlayerPrefs.GetInt("music");
	}
}
