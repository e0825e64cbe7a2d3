/*
 * When a "checkfoot" collider enters, sends this trap's type to the root's AreaFire child as
 * OnStomp.
 */
using UnityEngine;

public class ControlCheckTrapInLand : MonoBehaviour {

	public string type;
	void OnTriggerEnter(Collider other){
		if (other.tag == "checkfoot") {
			transform.root.FindChild ("AreaFire").SendMessage ("OnStomp", type);
		}
	}

}
