/*
 * Moves a projectile right 0.25 units per physics step and destroys it at x = 11; OnDestroySelf is
 * ignored.
 */
using UnityEngine;

public class ControllSkillDragon : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void FixedUpdate () {
		if(transform.position.x < 11.0f){
			transform.Translate(0.25f,0.0f,0.0f);
		}	else	{
			Destroy(gameObject);
		}
	}

	private void OnDestroySelf(){
	}
}
