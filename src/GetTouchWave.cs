/*
 * Key Q or a touch sends OnCallSpecialSkill with 1 to the root object.
 */
using UnityEngine;

public class GetTouchWave : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown ("q")) {
			transform.root.SendMessage("OnCallSpecialSkill", 1);
		}
	}

	void OnTouchBegan (){
		transform.root.SendMessage("OnCallSpecialSkill", 1);
	}
}
