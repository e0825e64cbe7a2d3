/*
 * Destroys its game object about 0.9 seconds after Start, checking once per frame.
 */
using UnityEngine;

public class ControllLifeEffection : MonoBehaviour {
	private float currentTime;
	private float lastTime;
	// Use this for initialization
	void Start () {
		lastTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		currentTime = Time.time;
		if((currentTime - lastTime)>0.9f){
			Destroy(gameObject);
		}
	}
}
