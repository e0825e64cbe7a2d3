/*
 * The jump button: a touch on it makes the current player jump.
 */
using UnityEngine;

public class JumpController : MonoBehaviour {
	GameObject player;

	void Start () {
		OnSetPlayer ();
	}

	void OnSetPlayer(){
		player = GameObject.FindGameObjectWithTag ("player");
	}

	void OnTouchBegan(){
		if (player) {
			player.SendMessage ("OnJump");
		}
	}
}
