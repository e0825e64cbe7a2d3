/*
 * On touching a checkfoot collider, switches the root's Graphic child to row 1 and sends
 * OnActAudioJump to the root.
 */
using UnityEngine;

public class GetFoot : MonoBehaviour {
	private bool hasRoad;

	void OnTriggerEnter(Collider other) {
		if(other.tag == "checkfoot"){
			(transform.root.Find("Graphic")).SendMessage("OnSetRowNumber",1);
			transform.root.SendMessage("OnActAudioJump");
		}	
	}
}
