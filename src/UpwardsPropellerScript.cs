/*
 * Pickup that sets the player's velocity straight up at its own speed, then scores, plays effects
 * and deactivates itself so it counts once. Unused pickups hide when the player is more than 12
 * units above them.
 */
using UnityEngine;

public class UpwardsPropellerScript : MonoBehaviour {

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
			
			TapToJump script = other.gameObject.GetComponent<TapToJump>();
			if (!script.dead){
				other.rigidbody2D.velocity = new Vector2(0, velocity);
				
				LevelGeneratorScript scriptLVL = Camera.main.GetComponent<LevelGeneratorScript>();
				

				
				// Branches go by object name: RedStar, VioletStar and BlueGem each add a coin,
				// while Coin adds a star. Each of the three gems moves one shared tagged particle
				// object to the player and replays it.
				if (gameObject.name == "RedStar"){
					scriptLVL.playGem1Sound();
					
					GameObject redEffect = GameObject.FindGameObjectWithTag("RedEffect");
					redEffect.transform.position = other.transform.position;
					redEffect.particleSystem.Play();
					
					script.coinScore++;
				}
				
				if (gameObject.name == "VioletStar"){
					scriptLVL.playGem2Sound();
					
					GameObject violetEffect = GameObject.FindGameObjectWithTag("VioletEffect");
					violetEffect.transform.position = other.transform.position;
					violetEffect.particleSystem.Play();
					
					script.coinScore++;
				}
				
				
				if(gameObject.name == "BlueGem"){
					
					scriptLVL.playGem3Sound();
					
					GameObject gemParticle = GameObject.FindGameObjectWithTag("GemParticle");
					gemParticle.transform.position = other.transform.position;
					gemParticle.particleSystem.Play();
					
					script.coinScore++;
			
				}
				
				if(gameObject.name == "Coin"){
					scriptLVL.PlayChickenSound();
					script.starScore++;
				}
				
				
				
				// Integer Range excludes the maximum, so the result is 1 to 19 and the voice plays
				// with a 1 in 19 chance.
				int randomChance = UnityEngine.Random.Range(1,20);
				
				if(randomChance == 5){
					scriptLVL.PlayCharacterVoice();
				}
				
				
				gameObject.SetActive(false);
				
			}

			
		}
	}
	
}
