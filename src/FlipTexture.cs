/*
 * Pressing F mirrors the object horizontally by negating its current x scale; y and z keep the
 * values read at Start.
 */
using UnityEngine;

public class FlipTexture : MonoBehaviour {
	private float x;
	private float y;
	private float z;
	private Vector3 v;

	void Start () {
		v = transform.localScale;
	}
	
	void Update () {
		if (Input.GetKeyDown("f")){
			OnFlip();
		}
	}

	void OnFlip(){
		x = transform.localScale.x;
		v.x = -x;
		transform.localScale = v;
	}
}
