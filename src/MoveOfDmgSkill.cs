/*
 * Moves the object right 0.4 units per physics step until x reaches 8.
 */
using UnityEngine;

public class MoveOfDmgSkill : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate() {
		if (transform.position.x < 8f) {
			transform.Translate (0.4f, 0, 0);
		}
	}
}
