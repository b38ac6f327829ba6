using UnityEngine;

using System.Collections.Generic;    // For collection library

public class Gravity : MonoBehaviour {
 
	public static float range = 1000f; // Distance bodies need to be attracted at
 
	void FixedUpdate () {
    // Project a collider in a spherical area
		Collider2D[] cols = Physics2D.OverlapCircleAll(transform.position, range);
 
		List<Rigidbody2D> rigids = new List<Rigidbody2D>();          // Create a list for the rigidbodies
 
    // For all colliders that have been detected
		foreach (Collider2D col in cols) {
			Rigidbody2D rbody = col.attachedRigidbody;                 // Get the rigidbody
			// Skips bodiless colliders, this object's own body, and bodies already pulled this
			// step.
			if (rbody != null && rbody != rigidbody2D && !rigids.Contains (rbody)) {
				rigids.Add (rbody);                                      // To prevent body exerting force
                                                         // multiple times because they have more
                                                         // than one collider
				Vector3 diff = transform.position - col.transform.position; // Get the difference in 
                                                                      // position for our formula
 
				// Set the force of the gravitation as function of our distance
				rbody.AddForce (diff / diff.sqrMagnitude * rigidbody2D.mass);	
				// Prints once per attracted body every physics step.
				print("attracting body");				
			}
		}
	}
}
