/*
 * Scrolls the material's texture sideways at speed units per second of game time, freezing once
 * OnSetEndGame is called.
 */
using UnityEngine;

public class AnimationBackground : MonoBehaviour {

	public float speed;
	bool endGame;

	// Use this for initialization
	void Start () {
	

	}
	public void OnSetEndGame(){
		endGame = true;
	}
	// Update is called once per frame
	void Update () {
		if (!endGame) {
			GetComponent<Renderer>().material.mainTextureOffset=new Vector2(Time.time*speed,0);	
		}
	}
}
