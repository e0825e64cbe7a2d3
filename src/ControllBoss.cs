/*
 * Controls the boss, which slides in from the right until x = 7 and bobs between y = -0.5 and 0.5.
 * While alive it has a chance every 5 s to fire skillB. Ranger and melee hits tell GameManagement
 * to cut boss health by 5 and 10 and show blood and explosions. Once OnDestroySelf arrives it
 * switches its sprite, sets off an explosion every 0.2 s, and after about 3 s destroys itself and
 * sends OnWhenKillBoss once.
 */
using UnityEngine;

public class ControllBoss : MonoBehaviour {
	public GameObject explosion;
	public GameObject graphics;
	public GameObject skillB;
	public GameObject bloodE;
	private bool changePos;
	private bool hasDied;
	private bool hasAdd;
	private int exa;
	private float currentTime;
	private float lastTime;
	private float delayExplosion;
	private float delaySkill;
	// Use this for initialization
	void Start () {
		bloodE.SetActive(false);
		// Spawning above -0.5 starts the bob moving down; otherwise it starts moving up.
		if(transform.position.y > -0.5f){
			changePos = true;
		}
	}

	void OnTriggerEnter(Collider other) {
		if(other.tag == "ranger"){
			GameObject.Find("GameManagement").SendMessage("OnSetCurrentHPB",5.0f);
			OnGetEffectOther(other.transform.position);
			GameObject.Find("GameManagement").SendMessage("INeedAudioBloodOfBoss");
			bloodE.SetActive(true);
			other.SendMessage("OnDestroySelf");
		}	else	if(other.tag == "mele"){
			GameObject.Find("GameManagement").SendMessage("OnSetCurrentHPB",10.0f);
			GameObject.Find("GameManagement").SendMessage("INeedAudioBloodOfBoss");
			bloodE.SetActive(true);
			// A melee hit has no projectile position, so two explosions are scattered around the
			// boss instead.
			for(int i= 0 ; i<2;i++){
				OnGetEffectRandom();
			}
		}
	}

	private void OnGetEffectOther(Vector3 v){
		Instantiate(explosion,v,explosion.transform.rotation);
	}

	private void OnGetEffectRandom(){
		float x,y;
		x = transform.position.x + Random.Range(-0.5f,0.5f);
		y = transform.position.y + Random.Range(-1.0f,1.1f);
		Instantiate(explosion,new Vector3(x,y, transform.position.z),explosion.transform.rotation);
	}

	void Update(){
		currentTime = Time.time;
		if(hasDied){
			// lastTime and delayExplosion use 0 to mean unset, so both timers start on the first
			// frame after death.
			if(lastTime == 0.0f){
				lastTime = Time.time;
			}
			if(delayExplosion == 0.0f){
				delayExplosion = Time.time;
			}
			if((currentTime-delayExplosion)>0.2f){
				delayExplosion = currentTime;
				exa ++;
				// exa counts explosions; every third one shows the blood again and plays the
				// damage sound.
				if(exa >= 3){
					bloodE.SetActive(true);
					exa = 0;
					GameObject.Find("GameManagement").SendMessage("INeedAudioGetDmgOfBoss");
				}
				OnGetEffectRandom();
			}
			if((currentTime - lastTime) > 3.0f){
				lastTime = currentTime;
				Destroy(gameObject);
				// hasAdd keeps OnWhenKillBoss from being sent twice.
				if(!hasAdd){
					hasAdd = true;
					GameObject.Find("GameManagement").SendMessage("OnWhenKillBoss");
				}
			}
		}	else	{
			if(delaySkill == 0.0f){
				delaySkill = Time.time;
			}
			if((currentTime-delaySkill)>5.0f){
				delaySkill = currentTime;
				// With ints the upper bound is excluded, so only 3 or 4 out of 0–4 fire: a 2-in-5
				// chance every 5 s.
				if(Random.Range(0,5)>2){
					OnCallSkillNow();
				}
			}
		}
	}

	private void OnCallSkillNow(){
		GameObject.Find("GameManagement").SendMessage("INeedAudioSkillOfBoss");
		float x,y,z;
		x = transform.position.x;
		// The skill spawns between 1.25 below and 0.5 above the boss's height.
		y = Random.Range(transform.position.y-1.25f,transform.position.y+0.5f);
		z = transform.position.z;
		Instantiate(skillB,new Vector3(x,y,z),skillB.transform.rotation);
	}

	private void OnDestroySelf(){
		// hasDied makes repeat calls do nothing, so the death sound and sprite switch happen once.
		if(!hasDied){
			GameObject.Find("GameManagement").SendMessage("INeedAudioBossDead");
			graphics.transform.SendMessage("OnSetColNumber",2);
			graphics.transform.SendMessage("OnSetTotalCell",1);
			hasDied = true;
		}
	}

	void FixedUpdate () {
		// Moves are fixed steps per physics step; the bob takes 1.0 / 0.025 = 40 steps from one
		// end to the other.
		if(transform.position.x > 7.0f){
			transform.Translate(-0.05f,0.0f,0.0f);
		}
		if(changePos != true){
			if(transform.position.y < 0.5f){
				transform.Translate(0.0f,0.025f,0.0f);
			}	else	{
				changePos = true;
			}
		}	else	{
			if(transform.position.y > -0.5f){
				transform.Translate(0.0f,-0.025f,0.0f);
			}	else	{
				changePos = false;
			}
		}
	}
}
