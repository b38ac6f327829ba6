/*
 * Drives the music toggle button, keeping the stored "music" preference (1 on, 0 off) in step with
 * the button's SoundOn/SoundOff animator flags. Start shows the stored state, or writes 1 and
 * applies it when nothing is saved. Update watches a single touch on this object's collider. When
 * the touch begins, it plays the click through the MainMenuOptions reference. When the touch ends,
 * it flips the preference and asks the main camera's SoundAdjustment to apply it.
 */
using UnityEngine;

public class SoundControllerScript : MonoBehaviour {

	public Vector3 originalScale;
	public Vector3 onButtonPressScale;
	
	public MainMenuOptions mainMenuOptionsScript;
	
	void Start () {
		// Stored values other than 0 or 1 leave the animator as it is.
		if (PlayerPrefs.HasKey("music")){
			int music = PlayerPrefs.GetInt("music");
			
			var animator = GetComponent<Animator>();

			if(music == 1 ){
				animator.SetBool("SoundOn", true);
				animator.SetBool("SoundOff", false);
			}
			if(music == 0){
			
				animator.SetBool("SoundOn", false);
				animator.SetBool("SoundOff", true);
			}
		
		}
		
		if (!PlayerPrefs.HasKey("music")){
			PlayerPrefs.SetInt("music",1);
			
			SoundAdjustment scriptSoundAdjustment =  Camera.main.GetComponent<SoundAdjustment>();
			scriptSoundAdjustment.adjustSound();
			
			var animator = GetComponent<Animator>();
			animator.SetBool("SoundOn", true);
			animator.SetBool("SoundOff", false);
			
			Debug.Log("playerprefs not set in sfx");
		}
	}
	
	void Update () {
	
		if(Input.touchCount == 1){
					Touch touch = Input.GetTouch(0);
					Vector3 touchPoint = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
					Vector2 touchPosition = new Vector2(touchPoint.x, touchPoint.y);
					if(collider2D == Physics2D.OverlapPoint(touchPosition)){		
						if (touch.phase == TouchPhase.Began){
							mainMenuOptionsScript.playButtonSound();
						
						}
						
						
						if( touch.phase == TouchPhase.Ended){
							var animator = GetComponent<Animator>();
							
							
							if (PlayerPrefs.HasKey("music")){
							// The value is read only once, so after the first branch writes 0 the
							// second test still sees 1 and the toggle does not flip back.
							int music = PlayerPrefs.GetInt("music");
							if(music == 1 ){
								PlayerPrefs.SetInt("music",0);
								animator.SetBool("SoundOn", false);
								animator.SetBool("SoundOff", true);
								
							}
							if(music == 0){
								PlayerPrefs.SetInt("music",1);
								animator.SetBool("SoundOn", true);
								animator.SetBool("SoundOff", false);
							}
						
							}
							
							if (!PlayerPrefs.HasKey("music")){
								PlayerPrefs.SetInt("music",0);
								animator.SetBool("SoundOn", true);
								animator.SetBool("SoundOff", false);
							}	
							
							
							SoundAdjustment scriptSoundAdjustment =  Camera.main.GetComponent<SoundAdjustment>();
							scriptSoundAdjustment.adjustSound();
						}
					}
		}	
	}
}
