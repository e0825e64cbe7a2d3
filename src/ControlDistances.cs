/*
 * Drives the run's distance counter and the boss cycle. Every 0.3 s, Update either nudges a marker
 * object right until its x reaches 0.666 or, once it is there, sends OnSpeedUP at most every 30 s.
 * It also raises the distance and spawns a boss every 25 s if none exists. OnSetCurrentHPB lowers
 * the boss's health, and OnGUI draws that health as a bar and tells the boss to go at zero. After
 * OnHasGameOver, Update sets hasOver, and the next GUI pass saves the floored distance once under
 * "distance".
 */
using UnityEngine;

public class ControlDistances : MonoBehaviour {
	public GameObject distanceText;
	public GameObject distanceCurrent;
	public GameObject bossGame;
	public GameObject spawnBoss;
	public GameObject hpBoss;
	public GameObject heathBarController;
	public GameObject BG1;
	public GameObject BG2;
	private float startTime;
	private float currentTime;
	private float lastTime;
	private float dstT;
	private float delayBoss;
	private float maxHP;
	private float currentHPB;
	private float beforePosHPBoss;
	private float scaleHPBoss;
	private GameObject currentBoss;
	private bool gameOver;
	private bool hasSave;
	private bool hasOver;
	private float lastTimeSpeed;
	private int distanceTotal;
	private int oldDistanceTotal;
	// Use this for initialization
	void Start () {
		startTime = Time.time;
		lastTime = 0.0f;
		maxHP = 500.0f;
		scaleHPBoss = 0.33f;
		beforePosHPBoss = 0.5f;
		heathBarController.SetActive(false);
	}

	void OnHasGameOver(){
		gameOver = true;
		BG1.SendMessage("OnSetEndGame");
		BG2.SendMessage("OnSetEndGame");
	}

	// Update is called once per frame
	void Update () {
		if(!gameOver){
			currentTime = Time.time - startTime;
			// lastTime holds the time of the last 0.3 s sample in seconds since Start, and both
			// the distance target and the boss timer use it.
			if(currentTime - lastTime > 0.3f){
				lastTime = currentTime;
				if(distanceCurrent.transform.position.x < 0.666f){
					distanceCurrent.transform.Translate(0.00005f,0.0f,0.0f);
				}	else	{
					if(currentTime - lastTimeSpeed > 30.0f){
						lastTimeSpeed = currentTime;
						gameObject.SendMessage("OnSpeedUP");
					}
				}
			}
			// Distance climbs 0.5 per frame until it reaches lastTime*10, so it shows about ten
			// units per second; at lastTime 3.0 it stops at 30.
			if((dstT)<(lastTime*10)){
				dstT += 0.5f;
			}
			// delayBoss starts at 0, so the first check passes once lastTime exceeds 25; the timer
			// restarts even while a boss is alive, so the next spawn comes at least 25 s later.
			if((delayBoss+25.0f) < lastTime ){
				delayBoss = lastTime;
				if(!currentBoss){
					gameObject.SendMessage("OnSetShake");
					heathBarController.SetActive(true);
					currentBoss = Instantiate(bossGame,spawnBoss.transform.position,bossGame.transform.rotation) as GameObject;
					currentHPB = maxHP;
				}
			}
		}	else	{
			if(!hasOver){
				hasOver = true;
			}
		}
	}

	private void OnSetCurrentHPB(float t){
		// Health clamps at 0: with 3 left, a hit of 5 gives 0.
		if((currentHPB-t)>=0.0f){
			currentHPB -=t;
		}	else	{
			currentHPB = 0.0f;
		}
	}

	private void OnDisplayHPBoss(){
		float hp = currentHPB/maxHP;
		float cp = 1.0f - hp;
		float s = scaleHPBoss*hp;
		hpBoss.GetComponent<GUITexture>().transform.localScale = new Vector3(s,0.02f,1.0f);
		// Moving the centre left by half the lost width keeps the bar's left edge at 0.335; at
		// half health the width is 0.165 and the centre is 0.4175.
		hpBoss.GetComponent<GUITexture>().transform.localPosition = new Vector3(beforePosHPBoss-(cp*scaleHPBoss/2.0f),0.83f,0.0f);
	}

	private void SetDistanceTotal(){
		// hasSave limits the save to once per run.
		if((hasOver)&&(!hasSave)){
			hasSave = true;
			PlayerPrefs.SetInt("distance", distanceTotal);
			PlayerPrefs.Save();
			print("yeah");
		}
	}
	
	void OnGUI(){
		distanceTotal = Mathf.FloorToInt(dstT);
		if(oldDistanceTotal != distanceTotal){
			oldDistanceTotal = distanceTotal;
		}
		SetDistanceTotal();
		distanceText.GetComponent<GUIText>().text = distanceTotal.ToString();
		if(currentBoss){
			OnDisplayHPBoss();
			// This runs on every GUI pass while the boss object exists, so OnDestroySelf can reach
			// it more than once.
			if(currentHPB <= 0.0f){
				currentBoss.SendMessage("OnDestroySelf");
				heathBarController.SetActive(false);
			}
		}
	}
}
