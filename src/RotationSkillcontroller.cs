/*
 * Drives the rotate-skill object through phases using hasExistSkill, hasSkillRotate and sinceTime.
 * First it glides from its spawn point to (-6, 1) at speed units per second. It then moves right
 * to x -2 and bobs between y -2 and 2.5. Once 7 s have passed since Start, it glides back to (-6,
 * 1) and switches graphicR to animation row 2. SkillAnimationTexture later sends
 * OnSkillReturnPlayer, which destroys the object and clears the manager's rotate flag.
 */
using UnityEngine;

public class RotationSkillcontroller : MonoBehaviour {

	float startTime,journeyLength;
	float durTime,currentTime;
	bool hasExistSkill=false,hasSkillRotate=false,sinceTime=false,changePos=false;
	Vector3 t;
	public GameObject graphicR;
	public Transform endMarker;
	Vector3 target;
	public float speed=2f;

	void Start () {
		durTime = Time.time;
		startTime = Time.time;
		t = transform.position;
		target=new Vector3(-6,1,0);
		journeyLength = Vector3.Distance(t,target);
	}
	
	// Update is called once per frame
	void Update () {
		currentTime = Time.time;
		if (hasExistSkill == false) {
			OnSkillMove();
			// After 7 s from Start, hasSkillRotate is cleared so the return glide runs. sinceTime
			// makes that glide record its start point only once.
			if(currentTime-durTime>7f){
				hasExistSkill=true;
				hasSkillRotate=false;
			}
		} else {
			if (hasSkillRotate == false) {
				if(sinceTime==false){
					sinceTime=true;
					startTime = Time.time;
					t = transform.position;
					journeyLength = Vector3.Distance(t,target);
				}
				RunObj();
			}else{
				// Runs once on arrival, because clearing sinceTime stops row 2 from being set
				// again.
				if(sinceTime){
					sinceTime=false;
					graphicR.SendMessage("OnSetRowNumber",2);
				}
			}
		}
	}

	void OnSkillMove(){
		if (hasSkillRotate == false) {
			RunObj();
		} else {
			RunSkill();
		}
	}

	void RunSkill(){
		// Moves right 0.1 per frame until x reaches -2. Then changePos steps y up 0.125 per frame
		// to 2.5 and down to -2, repeating.
		if (transform.position.x < -2f) {
			transform.Translate(0.1f,0,0);
		} else if(changePos==false) {
			if(transform.position.y<2.5){
				transform.Translate(0,0.125f,0);
			}else{
				changePos=true;
			}
		} else {
			if(transform.position.y>-2f){
				transform.Translate(0,-0.125f,0);
			}else{
				changePos=false;
			}
		}
	} 

	/// <summary>
	/// Sets hasSkillRotate once the fraction reaches 1. For example, 4 units at speed 2 arrive
	/// after 2 s.
	/// </summary>
	void RunObj(){
		float distCover = (Time.time - startTime) * speed;
		float fracJourney = distCover / journeyLength;
		if (fracJourney >= 1) {
			hasSkillRotate=true;
		} else {
			transform.position = Vector3.Lerp (t,target, fracJourney);
		}
	}

	void OnSkillReturnPlayer(){
		Destroy (gameObject);
		GameObject.Find ("GameManagement").SendMessage ("OnHasRotateSkill", false);
	}
}
