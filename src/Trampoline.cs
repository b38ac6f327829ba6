/*
 * Bounce pad that relaunches the player on landing and hides itself once the player has risen more
 * than 12 units above it.
 */
using UnityEngine;

public class Trampoline : MonoBehaviour {

	public float velocity;
	private GameObject character;

	void Start () {
	
	
		character = GameObject.FindGameObjectWithTag("Player");
		
		
	}
	
	void Update () {
		
		float distanceBetweenObjects = character.transform.position.y - transform.position.y;
		
		
		if (distanceBetweenObjects > 12 ){
			//character missed the Prop hide it
			
			gameObject.SetActive(false);
		
		}
		
		
	}
	
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag == "Player"){
			
			
			// Only a falling player bounces, so passing up through the pad does nothing; the
			// bounce zeroes horizontal speed, and the pad stays active for later bounces.
			if(other.rigidbody2D.velocity.y < 0){
				
				TapToJump scriptTapToJump = other.gameObject.GetComponent<TapToJump>();
				if (!scriptTapToJump.dead){
					other.rigidbody2D.velocity = new Vector2(0, velocity);
					
					Animator playerAnimatorController = other.gameObject.GetComponent<Animator>();
					playerAnimatorController.SetTrigger("Flip");
					
					Animator trampolineAnimator = gameObject.GetComponent<Animator>();
					trampolineAnimator.SetTrigger("Press");
					
					LevelGeneratorScript script = Camera.main.GetComponent<LevelGeneratorScript>();
					
					// An object named Catapult plays the second trampoline sound instead.
					if(gameObject.name == "Catapult"){
						script.Playtrampoline2Sound();
						script.PlayCharacterVoice();
					}else{
					
						script.PlayTrampolineSound();
						script.PlayCharacterVoice();
					}
					
					
				}

			}
			
		}
	}
	
}
