/*
 * Moves an enemy and handles its death: each fixed step it slides along x by ic*speedMove, or
 * steps left 0.2 while on a wall, and is destroyed once x reaches -8 or less. A hit calls
 * OnCreepDie, which moves it to z -1, asks GameManagement for the death sound and switches its
 * graphic to row 1. OnDestroySelf adds one combo hit and the score, spawns a point object sent
 * toward the player and destroys the enemy.
 */
using UnityEngine;

public class ControlEnemy : MonoBehaviour {
	public string typeEnemy;
	public GameObject graphicE;
	public GameObject point;
	public float speedMove;
	public int score;
	bool onWall;

	int ic;
	float posX;

	// Use this for initialization
	void Start () {
		// A score left at 0 in the inspector counts as 10.
		if (score == 0) {
			score=10;
		}
		ic = 1;
	}

	void OnDestroyNow(){
		Destroy (gameObject);
	}

	void OnTriggerEnter(Collider other){
		if(typeEnemy == "air"){
			if(other.tag == "player"){
				other.SendMessage("OnGetEnemy");
			}else if(other.tag == "mele"){
				OnCreepDie();
			}else if(other.tag == "ranger"){
				OnCreepDie();
				other.SendMessage("OnDestroySelf");
			}else if(other.tag == "rotate"){
				OnCreepDie();
			}
		}
	}

	void OnActWall(){
		onWall = true;
	}

	void OnDeActWall(){
		onWall = false;
	}

	void OnCallChangeIc(){
		if (ic < 0) {
			ic = 1;
		} else {
			ic = -1;
		}
	}

	void FixedUpdate () {
		Vector3 temp = transform.position;
		if (temp.x > -8) {
			if(!onWall){
				transform.Translate (ic*speedMove, 0f, 0);
			}else{
				if(posX!=transform.position.x){
					posX=transform.position.x;
				}
				posX-=0.2f;
				transform.position = new Vector3(posX,transform.position.y,transform.position.z);
			}
		} else {
			Destroy(gameObject);
		}
	}

	public void OnDestroySelf(){
		GameObject.Find ("GameManagement").SendMessage ("OnSetCombo");
		GameObject.Find ("GameManagement").SendMessage ("OnAddScores", score);
		GameObject temp = (GameObject)Instantiate (point, new Vector3 (transform.position.x, transform.position.y, 0), point.transform.rotation);
		temp.SendMessage ("OnAutoSendPlayer");
		Destroy (gameObject);
	}

	public void OnCreepDie(){
		OnMoveZ ();
		GameObject.Find ("GameManagement").SendMessage ("INeedAudioCreepDie",typeEnemy);
		graphicE.SendMessage ("OnSetRowNumber", 1);
	}

	public void OnMoveZ(){
		transform.position = new Vector3 (transform.position.x, transform.position.y, -1);
	}
}
