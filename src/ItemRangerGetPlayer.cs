/*
 * On player or rotate contact, the weapon pickup plays the food sound, removes itself and passes
 * its quantity and score to GameManagement. The score is 20 when left at 0.
 */
using UnityEngine;

public class ItemRangerGetPlayer : MonoBehaviour {
	public int quantity;
	public int score;
	// Use this for initialization
	void Start () {
		if(score == 0){
			score = 20;
		}
	}
	
	void OnTriggerEnter(Collider other) {
		
		if ((other.tag == "player")||(other.tag == "rotate")) {
			GameObject.Find("GameManagement").SendMessage("INeedAudioFoodItem");
			Destroy(gameObject);
			GameObject.Find("GameManagement").SendMessage("OnGetRangerWeapon",quantity);
			GameObject.Find("GameManagement").SendMessage("OnAddScores",score);
		}
		
	}
}
