/*
 * Destroys its own game object when it receives OnDestroySelf.
 */
using UnityEngine;

public class ControlExplosion : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnDestroySelf(){
		Destroy(gameObject);
	}
}
