/*
 * Moves the object right by speed each physics step and destroys it past x 9.
 */
using UnityEngine;

public class RangerControl : MonoBehaviour {

	public float speed;
	void Start () {
	
	}
	
	void FixedUpdate () {
		if (transform.position.x < 9) {
			transform.Translate (speed, 0, 0);
		} else {
			Destroy(gameObject);
		}
	}
}
