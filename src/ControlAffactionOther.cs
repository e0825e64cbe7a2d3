/*
 * Counts combo hits sent as OnSetCombo and shows the combo display from 2 hits, fades a hurt
 * overlay after OnHurtPlayer, and on a boss kill spawns a life effect above the "player" object
 * and asks this object to add a life.
 */
using UnityEngine;

public class ControlAffactionOther : MonoBehaviour {

	private GameObject playerLive;
	public GameObject lifeEffect;
	public GameObject hurtPlayer;
	bool hasHurt;
	float opc;

	//combo
	public GameObject comboEffect;
	float crurrentTime = 0;
	float lastTime;
	float durationCombo;
	int combo = 0;
	int lastCombo = 0;

	// Use this for initialization
	void Start () {
		comboEffect.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.C)) {
			OnSetCombo ();
		}
		crurrentTime = Time.time;
		if(combo>0){
			if(durationCombo==0){
				durationCombo = Time.time;
			}
			// A combo lapses 0.7 s after its mark; each new count from the second on moves the
			// mark 0.6 s ahead, so a fresh hit gives about 1.3 s before reset.
			if((crurrentTime - durationCombo)>0.7f){
				durationCombo=0;
				combo=0;
				comboEffect.SetActive(false);
			}
			if(combo>=2){
				if(!comboEffect.activeSelf){
					comboEffect.SetActive(true);
					comboEffect.SendMessage("OnGetCombo",2);
					lastCombo=combo;
				}else{
					comboEffect.SendMessage("OnGetCombo",combo);
				}

				if(lastCombo!=combo){
					lastCombo=combo;
					durationCombo = crurrentTime+0.6f;
				}
			}
		}
	}
	void OnGUI(){
		// Alpha rises 0.05 per OnGUI call up to 0.5, then falls 0.005 per call, so fading out
		// takes ten times as long as fading in.
		if (hasHurt) {
			if (opc < 0.5f) {
				opc += 0.05f;
			} else {
				hasHurt = false;
			}
		} else {
			if (opc > 0) {
				opc -= 0.005f;
			}
		}
		hurtPlayer.GetComponent<GUITexture> ().color = new UnityEngine.Color (0.5f, 0.5f, 0.5f, opc);
	}
	
	//Check combo
	void OnSetCombo(){
		++combo;
	}

	void OnHurtPlayer(){
		hasHurt = true;
		GameObject.Find ("VirateController").SendMessage ("OnCallVibrate");

		gameObject.SendMessage ("CallAudioHurt");
	}

	public void OnWhenKillBoss(){
		OnCheckPlayerInThis ();
		if (playerLive) {
			float x = playerLive.transform.position.x;
			float y = playerLive.transform.position.y;
			float z = playerLive.transform.position.z;
			Instantiate (lifeEffect, new Vector3 (x, y + 1, z), lifeEffect.transform.rotation);
			gameObject.SendMessage ("OnAddLifeToPlayer");
		}
	}

	void OnCheckPlayerInThis(){
		playerLive = GameObject.FindGameObjectWithTag ("player");
	}
}
