/*
 * On touching a checkroad collider, removes this object and sends OnSetCheck to its root.
 */
using UnityEngine;

public class GetCheckRoad : MonoBehaviour {
	void OnTriggerEnter(Collider other) {
		
		if(other.tag == "checkroad"){
			Destroy(gameObject);
			transform.root.SendMessage("OnSetCheck");
		}
		
	}
}
