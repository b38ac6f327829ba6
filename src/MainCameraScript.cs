using UnityEngine;

/// <summary>
/// On the main camera: once the game has started, the camera keeps to the player's height.
/// </summary>
public class MainCameraScript : MonoBehaviour {

	public bool gameHasStarted;
	private GameObject character;

	void Start () {
		character = GameObject.FindGameObjectWithTag("Player");
	}

	void Update () {
		if (gameHasStarted){
			transform.position = new Vector3(transform.position.x, character.transform.position.y, transform.position.z);
		}
	}
}
