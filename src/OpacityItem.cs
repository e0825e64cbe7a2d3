/*
 * Pulses the renderer colour in all channels, alpha included, between about 0.8 and 1, stepping
 * 0.025 per OnGUI call.
 */
using UnityEngine;

public class OpacityItem : MonoBehaviour {

	public float opc;
	bool change=false;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	 
	}

	void OnGUI(){
		if (change == false) {
			if (opc > 0.8) {
				opc -= 0.025f;
			} else {
				change = true;
			}
		} else {
			if (opc < 1) {
				opc += 0.025f;
			} else {
				change = false;
			}
		}
		GetComponent<Renderer>().material.color=new Color (opc, opc, opc, opc);
	}
}
