/*
 * On contact with a collider tagged player or rotate, the pickup removes itself and sends
 * GameManagement the food sound request and 150 health.
 */
using UnityEngine;

public class ControlHeathItem : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other) {
		if ((other.tag == "player")||(other.tag == "rotate"))	{
			Destroy(gameObject);
			GameObject.Find("GameManagement").SendMessage("INeedAudioFoodItem");
			GameObject.Find("GameManagement").SendMessage("OnAddHeathFI",150);
		}
	}
}
