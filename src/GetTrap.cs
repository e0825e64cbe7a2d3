/*
 * A player touching it makes GameManagement run OnHurtPlayer and is itself sent OnDestroySelf.
 */
using UnityEngine;

public class GetTrap : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		
		if (other.tag == "player"){
			GameObject.Find("GameManagement").SendMessage("OnHurtPlayer");
			other.SendMessage("OnDestroySelf");
		}
		
	}

}
