/*
 * Controls the player: a timed start-up and launch, wrap-around at the screen edges, tilt and
 * keyboard steering, animator flags and the score text. Start freezes the body and schedules the
 * look-up animation at 1 s and the launch at 4.1 s. The launch then forces the launch velocity for
 * a further 2.5 s. Pickups raise the public scores, bounce pads read dead, and applyForceOnPlayer
 * pins the vertical speed while it is set.
 */
using System;
using UnityEngine;

public class TapToJump : MonoBehaviour {

	public Vector2 force;
	public float speed;

	private Animator animatorController;

	private float velocity;
	private bool velocityControllerUp;
	private bool velocityControllerDown;
	
	public float accelerationFactor;
	
	public bool dead;
	public bool hasCollectSuperJump = false;
	public bool applyForceOnPlayer = false;
	public float constantPropellerVelocity;
	
	public bool powerJumpModeActive = false;
	
	bool initialBurstChecker = false;
	public bool isInitialBoostOn = false;
	
	bool isGrounded = false;
	
	public int coinScore = 0;
	public int starScore = 0;
	
	public GUIText coinScoreGUI;
	public GUIText starScoreGUI;
	
	public int distance;
	
	float boundaryDistance;
	
	double aspectRatio;
	
	bool canSantaMove;

	private LevelGeneratorScript levelGeneratorScript;

	void Start () {
	
		// Height over width, rounded to two places: a 768×1024 portrait screen gives 1.33 and the
		// wider -4.2 edge, while other ratios use -3.8.
		aspectRatio = (float)Screen.height / Screen.width;
    	aspectRatio = Math.Round(aspectRatio, 2);
		
		if (aspectRatio == 1.33){
			boundaryDistance = -4.2f;
		}else{
			boundaryDistance = -3.8f;
		}
		
		applyForceOnPlayer = false;
		hasCollectSuperJump = false;
		powerJumpModeActive = false;
		
		isInitialBoostOn = false;
	
		isGrounded = true;
		
		canSantaMove = false;
		
		
		coinScore = 0;
		starScore = 0;
	
		GetComponent<Rigidbody2D>().isKinematic = true;
		velocityControllerUp = true;
		velocityControllerDown = true;
		
		animatorController = GetComponent<Animator>();
		animatorController.SetBool("IsGrounded", true);
		
		dead = false;
		HandleFontSize();
		
		Invoke("LaunchStartUpAnimations",1f);
		Invoke("StartGame", 4.1f);
		
		InvokeRepeating("UpdateDistance", 0, 1);
		
		levelGeneratorScript = Camera.main.GetComponent<LevelGeneratorScript>();

	}
	
	void HandleFontSize(){
		
		// Widths below 400 get size 35, widths from 400 to 799 get 50, and 800 and up get 90.
		if (Screen.width < 400){
			coinScoreGUI.fontSize = 35;
			starScoreGUI.fontSize = 35;
		}else if(Screen.width >= 400 && Screen.width < 800){
			coinScoreGUI.fontSize = 50;
			starScoreGUI.fontSize = 50;
		}else{
			coinScoreGUI.fontSize = 90;
			starScoreGUI.fontSize = 90;
		}
		
	}
	
	void LaunchStartUpAnimations(){
		animatorController.SetTrigger("LookingUp");
		
	}
	
	
	void StartGame(){
		
		if(GetComponent<Rigidbody2D>().isKinematic){
			levelGeneratorScript.PlayStartBoostSound();
			
			GetComponent<Rigidbody2D>().isKinematic = false;
			
			isInitialBoostOn = true;
			
			isGrounded = false;
			
			canSantaMove = true;
			
			initialBurstChecker = true;
			GetComponent<Rigidbody2D>().velocity = force;
			
			MainCameraScript mainCameraScript =  Camera.main.GetComponent<MainCameraScript>();
			mainCameraScript.gameHasStarted = true;
			Invoke("InitialBurst", 2.5f);

		}
		
	}
	
	
	void InitialBurst(){
		initialBurstChecker = false;
		isInitialBoostOn = false;
		animatorController.SetBool("IsGrounded", false);
		
	
	}
	

	void UpdateDistance(){
		distance = (int)transform.position.y;	
	}
	
	void Update () {
		
		// With edge -3.8, x = -3.95 becomes 3.8 - 0.2 = 3.6, just inside the right limit, so the
		// next test does not send it back; x = 3.9 becomes -3.8, above the -3.9 left trigger.
		if(transform.position.x < boundaryDistance - 0.1){
			transform.position += new Vector3(-transform.position.x - boundaryDistance - 0.2f ,0 ,0);
			
			
		}
		
		if (transform.position.x > -boundaryDistance){
			transform.position += new Vector3(-transform.position.x +  boundaryDistance ,0 ,0);
		}
		
		starScoreGUI.text = starScore.ToString();
		coinScoreGUI.text = coinScore.ToString();
		
		
		// During the 2.5 s launch window, velocity is reset to force every frame, overriding
		// gravity.
		if(initialBurstChecker){
			GetComponent<Rigidbody2D>().velocity = force;
		}
		
		
		velocity = GetComponent<Rigidbody2D>().velocity.y;
		// The paired flags make each animator change fire only once per change of direction; zero
		// vertical speed changes nothing.
		if(velocity > 0 && velocityControllerUp == true){
			
			velocityControllerUp = false;
			velocityControllerDown = true;
			
			animatorController.SetBool("VelocityUp", true);
			animatorController.SetBool("VelocityDown", false);
			
		}
		if (velocity < 0 && velocityControllerDown ==true ){
			
			velocityControllerUp = true;
			velocityControllerDown = false;
			
			animatorController.SetBool("VelocityDown", true);
			animatorController.SetBool("VelocityUp", false);
			
		}
		
		if(applyForceOnPlayer){
			GetComponent<Rigidbody2D>().velocity = new Vector2(0,constantPropellerVelocity);
		}
		
		// -Vector3.right points left and -Vector3.left points right, in the object's local space,
		// scaled by frame time.
		if(Input.GetKey("a") && canSantaMove){
			transform.Translate(-Vector3.right * speed * Time.deltaTime);
			
		}
		
		
		if(Input.GetKey("d") && canSantaMove){
			transform.Translate(-Vector3.left * speed * Time.deltaTime);
		}
		
		if(powerJumpModeActive){
			transform.localScale = new Vector3(0.7f,0.7f,0.7f);
		}
		
	}
	
	void FixedUpdate(){
	
		if(canSantaMove){
			// Tilt steering runs once per physics step and is not scaled by time, so
			// accelerationFactor sets the distance moved per step.
			transform.Translate(Input.acceleration.x * accelerationFactor, 0, 0);
		}
		
	}
	
}
