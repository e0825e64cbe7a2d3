/*
 * Only a player collider, not a rotate one, picks this up. It then removes itself, plays the food
 * sound and calls OnCallSkillRotatePlayer on GameManagement.
 */
using UnityEngine;

public class ItemRotateGetPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider other) {
		
		if (other.tag == "player") {
			Destroy(gameObject);
			GameObject.Find("GameManagement").SendMessage("INeedAudioFoodItem");
			GameObject.Find("GameManagement").SendMessage("OnCallSkillRotatePlayer");
		}
		
	}
}
