/*
 * Moves a road or item left by speed each physics step and destroys it past x -25. After
 * OnAutoSendPlayer, it instead glides toward the player's current position. OnSetPause freezes
 * both kinds of movement, and OnSetCheck asks GameManagement for the next road.
 */
using UnityEngine;

public class RoadControl : MonoBehaviour {

	public float speed;
	public float speedA=1f;
	bool paused=false,autoSend=false,check=false;
	public Transform endMarker;
	Vector3 target;
	float startTime,journeyLength;
	Vector3 t;

	void Start () {
		// A speed of 0 means none was assigned, so the default is -0.12 per physics step.
		if (speed == 0) {
			OnSetSpeedRoad (-0.12f);
		}
	}
	
	void OnAutoSendPlayer(){
		autoSend = true;
	}

	void FixedUpdate () {
		if (paused == false) {
			if (autoSend == false) {
				if (transform.position.x > -25) {
					transform.Translate (speed, 0, 0);
				} else {
					Destroy (gameObject);
				}
			} else {
				// When the player is lost, check is cleared so a fresh journey starts toward the
				// next player. If no player exists, the failed .transform access throws and is
				// swallowed, leaving endMarker null.
				if (!endMarker) {
					check=false;
					try{
						endMarker=GameObject.FindGameObjectWithTag ("player").transform;
					}catch(System.Exception){
					}
				}
				if (endMarker) {
					target=endMarker.position;
					RunObj();
				}
			}
		}
	}

	/// <summary>
	/// Start point and distance are fixed on the first call, and the object then covers speedA
	/// units per second. Lerp clamps the fraction, so the object stops at the target. For example,
	/// a 4-unit distance at speedA 1 takes 4 s.
	/// </summary>
	void RunObj(){
		if (!check) {
			check=true;
			startTime=Time.time;
			t = transform.position;
			journeyLength = Vector3.Distance (t, target);
		}
		float distCover = (Time.time - startTime) * speedA;
		float fracJourney = distCover / journeyLength;
		transform.position = Vector3.Lerp (t, target, fracJourney);
	}

	public void OnSetSpeedRoad(float speed){
		this.speed = speed;
	}
	public void OnSetPause(bool pause){
		if (pause != paused) {
			paused = pause;
		}
	}
	public void OnSetCheck(){
		GameObject.Find ("GameManagement").SendMessage ("OnCallNewRoad");
	}
}
