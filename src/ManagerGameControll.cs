/*
 * Runs one play session: it spawns an enemy every 0.6 s and a batch of items every 10 s, tracks
 * HP, spare lives, ranger ammo and two power meters, and keeps the HUD bars and counters current.
 * Other scripts call in through public methods or SendMessage for pickups, damage, player death
 * and skill buttons. Most results go out the same way, to the player, the joystick controllers and
 * the audio objects in audioSG. Collecting more than 30 red or blue points grants one dragon or
 * wave charge, and spending a charge spawns a skill prefab. When lives run out, checkEndGame stops
 * spawning, freezes roads and items, slides gameOverBG in and then loads InTotal.
 */
using UnityEngine;

public class ManagerGameControll : MonoBehaviour {

	/// <summary>
	/// lifePlayer counts spare lives and darkRanger the ranged-weapon uses. currentWave and
	/// currentDragon are special-skill charges, shown in quantitySSkill[0] and quantitySSkill[1].
	/// </summary>
	public int lifePlayer,darkRanger=0,currentDragon=0,currentWave=0;
	public GameObject mainPlayer,JumpController,MeleController,RoadLand;
	public GameObject hpBar,reborn,ranger,rotateS,dragonCtrl,waveCtrl;
	public GameObject [] miniEnemy,items,skillers,quantitySSkill,PowerPoint,groupItems;
	float lastNextScene;
	private int currentReborn,currentRanger;
	public float speedRoad;
	/// <summary>
	/// hp runs from 0 to maxHP. beforePosBar and scaleBar are the full HP bar's centre x and width,
	/// which OnDisplayHP uses to shrink the bar from the right.
	/// </summary>
	private float hp,maxHP=500,beforePosBar=0.1165f,scaleBar=0.117f;
	private float currentHP;
	/// <summary>
	/// lastTime and lastTime2 pace enemy and item spawns. durationSkill holds the rotate skill's
	/// start time, and 0 means no rotate skill is running.
	/// </summary>
	private float currentTime,lastTime=0,lastTime2=0,durationSkill;
	/// <summary>
	/// hasCast is true while the cast input is held. hastCheckCast and hastCheckCast2 mark that the
	/// 0.8 s and 2.2 s cast stages have already fired.
	/// </summary>
	private bool hasRotateSkill,hasCast,hastCheckCast,hastCheckCast2;
	private float lastTime3=0;
	public GameObject currentPlayer,gameOverBG;
	public Transform spawnPointPlayer,spawnPointRoad,spawnPointEnemy,spawnPointItems;
	public GameObject [] RoadLands,miniItems;
	public GameObject [] audioSG;
	/// <summary>
	/// hasController is false while the player is hidden during the rotate skill. That blocks
	/// casting, special skills and ranger ammo spending.
	/// </summary>
	private bool hasAudioCast,hasController=true;
	/// <summary>
	/// The red and blue meters fill toward maxPointS. PowerPoint[0] draws the blue meter and
	/// PowerPoint[1] the red one.
	/// </summary>
	private float currentRedPoint=0,currentBluePoint=0,maxPointS=30,beforePosBlueBar=0.298f,beforePosRedBar=0.298f,scaleBlueBar=0.108f,scaleRedBar=0.108f;
	/// <summary>
	/// Set when a special skill is spent, and cleared once the spawned tempSkill instance no longer
	/// exists, so only one special runs at a time.
	/// </summary>
	private bool hasCallBlue;
	private GameObject tempSkill;
	public ControlAdmob admob;
	private bool checkEndGame;
	/// <summary>
	/// Sends the starting speed to roads and items already in the scene, shows both charge counts,
	/// hides the buttons for charges that are zero and draws both meters empty.
	/// </summary>
	void Start () {
		OnSetSpeedAllRoads ();
		OnSetSpeedAllItems ();
		lastTime = Time.time;
		currentPlayer = GameObject.FindGameObjectWithTag ("player");
		quantitySSkill [0].GetComponent<GUIText> ().text=currentWave.ToString();
		quantitySSkill [1].GetComponent<GUIText> ().text=currentDragon.ToString();
		OnCheckQuantitySSkill ();
		OnDisplayPowerRed ();
		OnDisplayPowerBlue ();
	}

	/// <summary>
	/// Only ever hides the buttons. OnActiveSpecialBlueSkill and OnActiveSpecialRedSkill show them
	/// again when a charge is earned.
	/// </summary>
	void OnCheckQuantitySSkill(){
		if (currentWave == 0) {
			waveCtrl.SetActive (false);
		}
		if (currentDragon == 0) {
			dragonCtrl.SetActive (false);
		}
	}

	void OnActiveSpecialBlueSkill(){
		if(waveCtrl.activeSelf==false){
			waveCtrl.SetActive(true);
		}
	}

	void OnActiveSpecialRedSkill(){
		if(dragonCtrl.activeSelf==false){
			dragonCtrl.SetActive(true);
		}
	}

	/// <summary>
	/// false hides the player for the rotate skill: alpha 0, no gravity, controls off, and
	/// hasRotateSkill set. true undoes that, puts the player back at (-5.4, 1.5) and fires the dark
	/// power.
	/// </summary>
	void OnSetActionPlayer(bool hasPlay){
		currentPlayer=GameObject.FindGameObjectWithTag ("player");
		if (currentPlayer) {
			if(!hasPlay){
				OnHasRotateSkill(true);
				currentPlayer.transform.FindChild ("Graphic").GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 0f);
				currentPlayer.SendMessage ("OnSetGravityPlayer", false);
				hasController=false;
				currentPlayer.gameObject.SendMessage ("OnSetActiveController", hasController);
			}else{
				currentPlayer.transform.FindChild ("Graphic").GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 1f);
				currentPlayer.transform.position=new Vector3(-5.4f,1.5f,0f);
				currentPlayer.SendMessage ("OnFirePowerDark", true);
				currentPlayer.SendMessage ("OnSetGravityPlayer", true);
				hasController=true;
				currentPlayer.gameObject.SendMessage ("OnSetActiveController", hasController);
			}
		}
	}

	public void OnHasRotateSkill(bool has){
		hasRotateSkill = has;
	}
	/// <summary>
	/// The start time is only stored when it is 0, so a repeated call does not restart the 2-second
	/// minimum that Update waits before restoring the player.
	/// </summary>
	public void OnCallSkillRotatePlayer(){
		if (durationSkill == 0) {
			durationSkill = Time.time;
		}
		OnSetActionPlayer (false);
		Instantiate (rotateS, currentPlayer.transform.position, rotateS.transform.rotation);
	}

	public void OnSetHP(float h){
		hp = h;
	}
	public float OnGetHP(){
		return hp;
	}
	void OnAddLifeToPlayer(){
		lifePlayer++;
		audioSG [10].SendMessage ("OnSetHasPlay");
	}
	/// <summary>
	/// Updates the HP bar and the lives and ranger texts only when a cached value differs, because
	/// OnGUI can run several times per frame.
	/// </summary>
	void OnGUI(){
		if (currentHP != hp) {
			currentHP=hp;
			OnDisplayHP();
		}
		if (currentReborn != lifePlayer) {
			currentReborn = lifePlayer;
			reborn.GetComponent<GUIText>().text=currentReborn.ToString();
		}
		if (currentRanger != darkRanger) {
			currentRanger = darkRanger;
			ranger.GetComponent<GUIText>().text=currentRanger.ToString();
		}
	}

	/// <summary>
	/// Adds hpa only when it fits under maxHP, otherwise caps hp. For example, with hp 480 and hpa
	/// 50 the gap of 20 is not greater than 50, so hp becomes 500.
	/// </summary>
	public void OnAddHeathFI(int hpa){
		if (maxHP - hp > hpa) {
			hp+=hpa;
		} else {
			hp=maxHP;
		}
		OnDisplayHP ();
	}
	/// <summary>
	/// The bar is scaled to the hp fraction and its centre moves left by half the lost width, so
	/// the left edge stays at beforePosBar - scaleBar/2. For example, at hp 250 the width is 0.0585
	/// and the centre x is 0.1165 - 0.02925 = 0.08725.
	/// </summary>
	void OnDisplayHP(){
		float f=hp/maxHP;
		float f2=1-f;
		float xp=scaleBar*f;
		hpBar.GetComponent<GUITexture>().transform.localScale=new Vector3(xp,0.016f, 1f);
		hpBar.GetComponent<GUITexture>().transform.localPosition=new Vector3(beforePosBar-f2*scaleBar/2, 0.916f, 0);
	}

	void Update () {
		currentTime = Time.time;
		if (!checkEndGame) {
			// Spawning runs only while the game is not over: one enemy every 0.6 s, and every 10 s
			// new items plus a speed broadcast so the new items move.
			if (currentTime - lastTime >= 0.6) {
				lastTime = currentTime;
				OnCallEnemies ();
			}
			if (currentTime - lastTime2 >= 10) {
				lastTime2 = currentTime;
				OnCallNewItems ();
				OnSetSpeedAllItems ();
			}
		} else {
			OnSetPauseAllItems();
			// At game over, gameOverBG slides right 0.005 per frame until x reaches 0. After that,
			// lastNextScene starts a 5-second wait before InTotal loads.
			if (gameOverBG.transform.position.x < 0) {
				gameOverBG.transform.Translate (0.005f, 0, 0);
			} else {
				if(lastNextScene==0){
					lastNextScene=Time.time;
				}
				if(currentTime-lastNextScene>5f){
					lastNextScene=currentTime;
					Application.LoadLevel ("InTotal");
				}
			}
		}

		// While the rotate skill runs, the player is pinned at (-5.4, 1, -3). It is restored only
		// after 2 s have passed and hasRotateSkill has been cleared through
		// OnHasRotateSkill(false).
		if (durationSkill != 0) {
			if(currentPlayer.transform.position.y!=1.5){
				currentPlayer.transform.position=new Vector3(-5.4f,1,-3);
			}
			if(currentTime - durationSkill>2 && hasRotateSkill==false){
				durationSkill=0;
				OnSetActionPlayer(true);
			}
		}
		if (hasController) {
			// Holding cast starts a timer on the first frame. Effect stage 1 fires after 0.8 s and
			// stage 2 after 2.2 s, each once per hold. hasAudioCast flips at each stage so
			// audioSG[4] is triggered once per stage.
			if (hasCast) {
				if (lastTime3 == 0) {
					hastCheckCast=false;
					hastCheckCast2=false;
					lastTime3 = Time.time;
				} else {
					if (!hastCheckCast && currentTime - lastTime3 > 0.8) {
						OnActiveEffectCast (1);
						hastCheckCast = true;
						if (!hasAudioCast) {
							hasAudioCast = true;
							audioSG [4].SendMessage ("OnSetHasPlay");
						}
					} 
					if (!hastCheckCast2 && currentTime - lastTime3 > 2.2) {
						OnActiveEffectCast (2); 
						hastCheckCast2 = true;
						if (hasAudioCast) {
							hasAudioCast = false;
							audioSG [4].SendMessage ("OnSetHasPlay");
						}
					}
				}
			} else {
				// Releasing the input resets the timer, so the next hold starts again from stage
				// 1.
				lastTime3 = 0;
			}
		}
	}

	/// <summary>
	/// f only exceeds 1 on the 31st point. The meter then resets to 0, a wave charge is added, and
	/// the bar is drawn full until the next point. At 15 points, f is 0.5, the width is 0.054 and
	/// the centre x is 0.298 - 0.027 = 0.271, which keeps the left edge at 0.244.
	/// </summary>
	void OnDisplayPowerBlue(){
		float f = currentBluePoint / maxPointS;
		if (f > 1f) {
			f=1f;
			currentBluePoint=0;
			AddCrurrentWave();
		}
		float f2 = 1 - f;
		float xp = scaleBlueBar * f;
		PowerPoint [0].GetComponent<GUITexture> ().transform.localScale = new Vector3 (xp, 0.023f, 1f);
		PowerPoint [0].GetComponent<GUITexture> ().transform.localPosition = new Vector3 (beforePosBlueBar - f2 * scaleBlueBar / 2, 0.93f, 0);
	}

	/// <summary>
	/// Same rule as the blue meter, but the overflow grants a dragon charge and the bar sits at y
	/// 0.967.
	/// </summary>
	void OnDisplayPowerRed(){
		float f = currentRedPoint / maxPointS;
		if (f > 1f) {
			f=1f;
			currentRedPoint=0;
			AddCrurrentDragon();
		}
		float f2 = 1 - f;
		float xp = scaleRedBar * f;
		PowerPoint [1].GetComponent<GUITexture> ().transform.localScale = new Vector3 (xp, 0.023f, 1f);
		PowerPoint [1].GetComponent<GUITexture> ().transform.localPosition = new Vector3 (beforePosRedBar - f2 * scaleRedBar / 2, 0.967f, 0);
	}

	/// <summary>
	/// Each red or blue pickup adds one point, plays audioSG[8] with clip 1 or 2, and redraws that
	/// meter. Any other type string does nothing.
	/// </summary>
	public void OnSetItemPoint(string type){
		if (type == "red") {
			currentRedPoint++;
			audioSG [8].SendMessage ("OnSetClip", 1);
			audioSG [8].SendMessage ("OnSetHasPlay");
			OnDisplayPowerRed();
		} else if (type == "blue") {
			currentBluePoint++;
			audioSG [8].SendMessage ("OnSetClip", 2);
			audioSG [8].SendMessage ("OnSetHasPlay");
			OnDisplayPowerBlue();
		}
	}

	void AddCrurrentWave(){
		currentWave ++;
		OnActiveSpecialBlueSkill ();
		quantitySSkill [0].GetComponent<GUIText> ().text=currentWave.ToString();
	}

	void AddCrurrentDragon(){
		currentDragon++;
		OnActiveSpecialRedSkill ();
		quantitySSkill [1].GetComponent<GUIText> ().text=currentDragon.ToString();
	}

	/// <summary>
	/// Each INeedAudio helper triggers one audioSG entry. Most of them skip the call when that
	/// entry is missing.
	/// </summary>
	void INeedAudioFoodItem(){
		if (audioSG [9]) {
			audioSG [9].SendMessage ("OnSetHasPlay");
		}
	}
	void INeedAudioBloodOfBoss(){
		if (audioSG [13]) {
			audioSG [13].SendMessage ("OnSetHasPlay");
		}
	}

	void INeedAudioSk(){
		if (audioSG [11]) {
			audioSG [11].SendMessage ("OnSetHasPlay");
		}
	}

	void CallAudioHurt(){
		if (audioSG [3]) {
			audioSG [3].SendMessage ("OnSetHasPlay");
		}
	}

	void INeedAudioGetDmgOfBoss(){
		audioSG [12].SendMessage ("OnSetHasPlay");
	}

	void INeedAudioBossDead(){
		audioSG [6].SendMessage ("OnSetClip", 3);
		audioSG [6].SendMessage ("OnSetHasPlay");
	}
	/// <summary>
	/// spc 1 spends a wave charge and spc 2 a dragon charge. Each needs controls enabled, a charge
	/// above 0 and no special currently active. At 0 charges the matching button is hidden.
	/// </summary>
	public void OnCallSpecialSkill(int spc){
		// A destroyed tempSkill compares as null in Unity, which reopens the special-skill lock.
		if (!tempSkill) {
			hasCallBlue=false;
		}
		if (hasController) {
			if (spc == 1) {
				if (!hasCallBlue && currentWave>0) {
					hasCallBlue = true;
					currentWave--;
					quantitySSkill [0].GetComponent<GUIText> ().text=currentWave.ToString();
					if(currentWave==0){
						OnCheckQuantitySSkill();
					}
					audioSG [2].SendMessage ("OnSetClip", 1);
					audioSG [2].SendMessage ("OnSetHasPlay");
					OnCallWaveSkill ();
				}
			} else if (spc == 2) {
				if (!hasCallBlue && currentDragon>0) {
					hasCallBlue = true;
					currentDragon--;
					quantitySSkill [1].GetComponent<GUIText> ().text=currentDragon.ToString();
					if(currentDragon==0){
						OnCheckQuantitySSkill();
					}
					audioSG [2].SendMessage ("OnSetClip", 2);
					audioSG [2].SendMessage ("OnSetHasPlay");
					OnCallDragonSkill ();
				}
			} 
		}
	}

	/// <summary>
	/// The instance is kept in tempSkill so OnCallSpecialSkill can tell whether a special is still
	/// alive.
	/// </summary>
	void OnCallDragonSkill(){
		currentPlayer=GameObject.FindGameObjectWithTag 	("player");
		tempSkill=(GameObject)Instantiate (skillers[1],currentPlayer.transform.position,skillers[1].transform.rotation);
	}

	void OnCallWaveSkill(){
		currentPlayer=GameObject.FindGameObjectWithTag 	("player");
		tempSkill=(GameObject)Instantiate (skillers[0],currentPlayer.transform.position,skillers[0].transform.rotation);
	}
	void OnActiveEffectCast(int t){
		currentPlayer = GameObject.FindGameObjectWithTag ("player");
		if (currentPlayer) {
			currentPlayer.SendMessage("OnSetActiveEffectCast",t);
		}
	}
	void OnInactiveEffectCast(){
		currentPlayer = GameObject.FindGameObjectWithTag ("player");
		if (currentPlayer) {
			currentPlayer.SendMessage("OnSetInactiveEffectCast");
		}
	}

	/// <summary>
	/// The clip number is the enemy index plus 1, so enemy 0 uses clip 1.
	/// </summary>
	void INeedAudioCallEnemy(int enemyIndex){
		if (audioSG [5]) {
			audioSG [5].SendMessage ("OnSetClip",enemyIndex+1);
			audioSG [5].SendMessage ("OnSetHasPlay");
		}
	}

	/// <summary>
	/// Air and land deaths both play clip 1 on audioSG[6]. Any other type plays nothing.
	/// </summary>
	void INeedAudioCreepDie(string typeEnemy){
		if (typeEnemy == "air") {
			if(audioSG [6]){
				audioSG [6].SendMessage ("OnSetClip",1);
				audioSG [6].SendMessage ("OnSetHasPlay");
			}
		}else if(typeEnemy=="land"){
			if(audioSG [6]){
				audioSG [6].SendMessage ("OnSetClip",1);
				audioSG [6].SendMessage ("OnSetHasPlay");
			}		
		}
	}

	void INeedAudioSkillOfBoss(){
		if (audioSG [7]) {
			audioSG [7].SendMessage ("OnSetHasPlay");
		}
	}
	/// <summary>
	/// Random.Range(0, 11) &gt; 9 holds only for 10, a 1-in-11 chance, which spawns enemy 2 with no
	/// sound. Otherwise the int range excludes its upper bound, so the index is 0 to Length-2. Any
	/// index above 0 gets a random y between -2 and 1, while index 0 uses the spawn point's y.
	/// </summary>
	void OnCallEnemies(){
		int i = 0;
		if (Random.Range (0, 11) > 9) {
			i = 2;
		}
		else{
			i=Random.Range (0, miniEnemy.Length-1);
			INeedAudioCallEnemy(i);
		}
		float ax,ay;
		ax = spawnPointEnemy.position.x;
		ay = spawnPointEnemy.position.y;
		if (i > 0) {
			ay=Random.Range(-2f,1f);
		}
		Instantiate (miniEnemy [i], new Vector3 (ax, ay, 0), miniEnemy [i].transform.rotation);
	}
	public void OnResetAudio(){
		if (audioSG [0]) {
			currentPlayer = GameObject.FindGameObjectWithTag ("player");
			if (currentPlayer) {
				currentPlayer.SendMessage ("OnSetAudioSourceG", audioSG [0]);
			}
		}
	}

	/// <summary>
	/// Looks up the player only when none is cached, then hands it audioSG[t] to play.
	/// </summary>
	public void INeedAudio(int t){
		if (audioSG [t]) {
			if(!currentPlayer){
				currentPlayer  = GameObject.FindGameObjectWithTag ("player");
			}
			currentPlayer.SendMessage ("SetAudioGIfYouNeed", audioSG [t]);
		}
	}
	/// <summary>
	/// Called on player death. If a spare life remains, it is consumed and a new player is spawned
	/// and wired to the controllers, weapon state and audio. Otherwise the game-over sequence runs.
	/// </summary>
	void OnSpawnNewPlayer () {
		if (lifePlayer > 0) {
			lifePlayer--;
			Instantiate (mainPlayer, spawnPointPlayer.position, mainPlayer.transform.rotation);
			OnSetControllerJoys ();
			CheckControllerOfWeapon ();
			currentPlayer = GameObject.FindGameObjectWithTag ("player");
			if (audioSG [0]) {
				currentPlayer.SendMessage ("OnSetAudioSourceG", audioSG [0]);
			}
		} else {
			// speedRoad 0 stops roads and items, and also stops OnCallNewRoad from adding roads.
			// checkEndGame then switches Update to the end sequence.
			print ("Game Over");
			audioSG [14].SendMessage ("OnSetHasPlay");
			gameObject.SendMessage("OnHasGameOver");
			speedRoad=0;
			OnSetSpeedAllRoads();
			OnSetSpeedAllItems();
			OnSetPauseAllItems();
			checkEndGame=true;
		}
	}

	void OnSetControllerJoys(){
		if (JumpController) {
			JumpController.SendMessage ("OnSetPlayer");
		}
		if (MeleController) {
			MeleController.SendMessage ("OnSetPlayer");
		}
	}

	/// <summary>
	/// Tells the melee controller whether any ranger ammo remains.
	/// </summary>
	void CheckControllerOfWeapon(){
		if (darkRanger > 0) {
			MeleController.SendMessage ("SetOnHasRanger", true);
		} else {
			MeleController.SendMessage ("SetOnHasRanger", false);	
		}
	}

	/// <summary>
	/// Releasing the cast input also removes the player's cast effect.
	/// </summary>
	public void OnSetCastDown(bool hasCast){
		this.hasCast = hasCast;
		if (!hasCast) {
			OnInactiveEffectCast();
		}
	}
	/// <summary>
	/// Ammo is spent only while controls are enabled and above 0, so it never goes negative here.
	/// </summary>
	public void OnSetRangerWeaponAfterFire(){
		if (hasController) {
			if (darkRanger > 0) {
				darkRanger--;
				CheckControllerOfWeapon ();
			}
		}
	}

	public void OnGetRangerWeapon(int weaponR){
		darkRanger+=weaponR;
		CheckControllerOfWeapon ();
	}

	public void OnGetDestroyMe(){
		OnSpawnNewPlayer ();
	}

	/// <summary>
	/// Searches by tag on every call so newly spawned roads also get the current speed.
	/// </summary>
	void OnSetSpeedAllRoads(){
		RoadLands = GameObject.FindGameObjectsWithTag ("road");
		foreach (GameObject rd in RoadLands) {
			rd.SendMessage ("OnSetSpeedRoad", speedRoad);
		}
	}
	/// <summary>
	/// Each call grows the speed's magnitude by 1/20. For example, -0.12 becomes -0.126.
	/// </summary>
	void OnSpeedUP(){
		speedRoad+=speedRoad/20f;
	}

	void OnSetSpeedAllItems(){
		miniItems = GameObject.FindGameObjectsWithTag ("item");
		foreach (GameObject rd in miniItems) {
			rd.SendMessage ("OnSetSpeedRoad", speedRoad);
		}
	}
	void OnSetPauseAllItems(){
		miniItems = GameObject.FindGameObjectsWithTag ("item");
		foreach (GameObject rd in miniItems) {
			rd.SendMessage ("OnSetPause", true);
		}
	}

	/// <summary>
	/// Items spawn at a random height up to 1.5 below the spawn point. A second slot sits 5 units
	/// further right.
	/// </summary>
	void OnCallNewItems(){
		float axl,ayl,ay,axl2;
		Vector3 v1,v2;
		int i;

		axl = spawnPointItems.transform.position.x;
		ayl = spawnPointItems.transform.position.y;
		ay = Random.Range (ayl - 1.5f, ayl);
		axl2 = axl + 5f;
		v1 = new Vector3 (axl, ay, spawnPointItems.transform.position.z);
		v2 = new Vector3 (axl2, ay, spawnPointItems.transform.position.z);
		// Values 8 or 9, a 2-in-10 chance, spawn only items[1]. Otherwise the first slot gets
		// items[0] (6 in 10) or items[2] (4 in 10), and the second slot gets items[3] (2 in 10) or
		// a random group. Every one of those uses items[0]'s rotation.
		if (Random.Range (0, 10) > 7) {
			Instantiate (items [1], v1, items [1].transform.rotation);
		} else {
			if(Random.Range(0,10)>=4){
				Instantiate (items [0], v1, items [0].transform.rotation);
			}else{
				Instantiate (items [2], v1, items [0].transform.rotation);
			}
			if(Random.Range(0,10)>7){
				Instantiate (items [3]	, v2, items [0].transform.rotation);
			}else{
				i=Random.Range(0,groupItems.Length);
				Instantiate (groupItems [i], v2, items [0].transform.rotation);
			}
		}
	}

	/// <summary>
	/// Skipped once speedRoad is 0 after game over. The new road is jittered by ±0.25 in x and
	/// ±0.75 in y, then every road gets the current speed.
	/// </summary>
	public void OnCallNewRoad(){
		if (speedRoad != 0) {
			float ay, ax;
			ay = Random.Range (spawnPointRoad.position.y - 0.75f, spawnPointRoad.position.y + 0.75f);
			ax = Random.Range (spawnPointRoad.position.x - 0.25f, spawnPointRoad.position.x + 0.25f);
			Instantiate (RoadLand, new Vector3 (ax, ay, 0), RoadLand.transform.rotation);
			OnSetSpeedAllRoads ();
		}
	}
}
