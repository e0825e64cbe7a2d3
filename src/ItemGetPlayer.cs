/*
 * Has no behaviour: Start and Update are empty.
 */
using UnityEngine;

public class ItemGetPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
