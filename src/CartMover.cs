using UnityEngine;

public class CartMover : MonoBehaviour {
	
	public float velocityX;
	public float duration;
		
	void Start () {
		// A zero delay flips velocityX immediately, so motion starts opposite its set sign, then
		// reverses every duration seconds.
		InvokeRepeating("VelocityInverter", 0, duration);
	}
	
	void VelocityInverter()	{
		velocityX = -velocityX;
	}
	
	void Update () {
		rigidbody2D.velocity = new Vector2(velocityX, 0);
		
		// The same number sets spin in degrees per second, so rotation reverses with direction.
		rigidbody2D.angularVelocity = velocityX;
	}
}
