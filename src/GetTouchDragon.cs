/*
 * Key W or a touch sends OnCallSpecialSkill with 2 to the root object.
 */
using UnityEngine;

public class GetTouchDragon : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown ("w")) {
			transform.root.SendMessage("OnCallSpecialSkill", 2);
		}
	}

	void OnTouchBegan (){
		transform.root.SendMessage("OnCallSpecialSkill", 2);
	}
}
