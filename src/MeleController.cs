/*
 * The attack button: a touch plays the player's attack row, with a shot while shots are left, and
 * holds the cast down on GameManagement until that touch ends.
 */
using UnityEngine;

public class MeleController : MonoBehaviour {
	GameObject player;
	bool hasRanger,hasTouch;

	void Start () {
		OnSetPlayer ();
	}

	void OnSetPlayer(){
		player = GameObject.FindGameObjectWithTag ("player");
	}

	void SetOnHasRanger(bool hr){
		hasRanger = hr;
	}

	void OnTouchBegan(){
		if (player) {
			hasTouch = true;
			GameObject graphic = player.transform.FindChild ("Graphic").gameObject;
			graphic.SendMessage ("OnSetHasRanger", hasRanger);
			graphic.SendMessage ("OnSetRowNumber", 3);
			GameObject.Find ("GameManagement").SendMessage ("OnSetCastDown", true);
		}
	}

	void OnTouchEndedAnyWhere(){
		if (hasTouch) {
			hasTouch = false;
			GameObject.Find ("GameManagement").SendMessage ("OnSetCastDown", false);
		}
	}
}
