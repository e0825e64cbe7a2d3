/*
 * Destroys the object on OnDestroySelf unless type is "dark" or "sword".
 */
using UnityEngine;

public class RangerGetEnemy : MonoBehaviour {
	public string type;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnDestroySelf () {
		if (type != "dark" && type != "sword") {
			Destroy (gameObject);
		}
	}
}
