/*
 * Each frame, tests whether a left click or first touch lands on this object's collider; the
 * matching branch is empty.
 */
using UnityEngine;

public class SoundScript : MonoBehaviour {


	void Start () {
	
	}
	
	void Update () {
		
		if (Input.GetMouseButtonDown(0))
		{
			Vector3 touchPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 touchPosition = new Vector2(touchPoint.x, touchPoint.y);
			if(collider2D == Physics2D.OverlapPoint(touchPosition)){
				
				
			}
		}
	}
}
