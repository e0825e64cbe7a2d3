/*
 * Only OnDestroySelfss removes the object; an OnDestroySelf message is received and ignored.
 */
using UnityEngine;

public class ControlSkillWave : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	public void OnDestroySelfss(){
		Destroy(gameObject);
	}

	public void OnDestroySelf(){
	}
}
