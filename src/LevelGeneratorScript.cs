using UnityEngine;

/// <summary>
/// On the main camera: plays the game's sounds through the camera's audio.
/// </summary>
public class LevelGeneratorScript : MonoBehaviour {

	public AudioClip deathByEnemySound;
	public AudioClip startBoostSound;
	public AudioClip trampolineSound;
	public AudioClip trampoline2Sound;
	public AudioClip characterVoice;
	public AudioClip gem1Sound;
	public AudioClip gem2Sound;
	public AudioClip gem3Sound;
	public AudioClip chickenSound;

	public void PlayDeathByEnemy () {
		audio.PlayOneShot(deathByEnemySound);
	}

	public void PlayStartBoostSound () {
		audio.PlayOneShot(startBoostSound);
	}

	public void PlayTrampolineSound () {
		audio.PlayOneShot(trampolineSound);
	}

	public void Playtrampoline2Sound () {
		audio.PlayOneShot(trampoline2Sound);
	}

	public void PlayCharacterVoice () {
		audio.PlayOneShot(characterVoice);
	}

	public void playGem1Sound () {
		audio.PlayOneShot(gem1Sound);
	}

	public void playGem2Sound () {
		audio.PlayOneShot(gem2Sound);
	}

	public void playGem3Sound () {
		audio.PlayOneShot(gem3Sound);
	}

	public void PlayChickenSound () {
		audio.PlayOneShot(chickenSound);
	}
}
