/*
 * On contact with player or rotate, the score pickup reports its type and score to GameManagement
 * and switches its graphic to row 1. The score is 25 when left at 0.
 */
using UnityEngine;

public class ControllItemPoint : MonoBehaviour {
	public string type;
	public GameObject graphic;
	public int score;
	// Use this for initialization
	void Start () {
		if(score == 0){
			score = 25;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other) {
		if((other.tag == "player")||(other.tag == "rotate"))	{
			GameObject.Find("GameManagement").SendMessage("OnSetItemPoint",type);
			GameObject.Find("GameManagement").SendMessage("OnAddScores",score);
			// The pickup is not destroyed here; it stays until an OnDestroySelf message arrives.
			graphic.SendMessage("OnSetRowNumber",1);
		}
	}

	private void OnDestroySelf(){
		Destroy(gameObject);
	}
}
