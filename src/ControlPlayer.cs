/*
 * The player, tagged "player". It jumps when the jump button asks and it stands on the land, opens
 * its melee area and fires its shots for the attack animation, plays its sounds through the audio
 * objects of GameManagement, and loses health to enemies; at none, or on a fire trap, it leaves
 * play so that GameManagement can spawn a new one.
 */
using UnityEngine;

public class ControlPlayer : MonoBehaviour {
	public GameObject rangerWeapon,darkWeapon;
	GameObject audioG;
	bool hasController=true,onLand;

	void Start () {
		GameObject.Find ("GameManagement").SendMessage ("OnSetHP", 500f);
		GameObject.Find ("GameManagement").SendMessage ("OnResetAudio");
	}

	void OnJump(){
		if (hasController && onLand) {
			onLand = false;
			GetComponent<Rigidbody> ().velocity = new Vector3 (0, 7f, 0);
			transform.FindChild ("Graphic").SendMessage ("OnSetRowNumber", 2);
			GameObject.Find ("GameManagement").SendMessage ("INeedAudio", 1);
		}
	}

	void OnActAudioJump(){
		onLand = true;
	}

	void OnGetEnemy(){
		ManagerGameControll gm = GameObject.Find ("GameManagement").GetComponent<ManagerGameControll> ();
		float h = gm.OnGetHP () - 50f;
		if (h < 0) {
			h = 0;
		}
		gm.OnSetHP (h);
		gm.SendMessage ("OnHurtPlayer");
		if (h == 0) {
			OnDestroySelf ();
		}
	}

	void OnDestroySelf(){
		gameObject.SetActive (false);
		GameObject.Find ("GameManagement").SendMessage ("OnGetDestroyMe");
		Destroy (gameObject);
	}

	void OnSetAudioSourceG(GameObject g){
		audioG = g;
	}

	void CallMeleAudio(){
		audioG.SendMessage ("OnSetClip", 1);
		audioG.SendMessage ("OnSetHasPlay");
	}

	void CallRangerAudio(){
		audioG.SendMessage ("OnSetClip", 2);
		audioG.SendMessage ("OnSetHasPlay");
	}

	void SetAudioGIfYouNeed(GameObject t){
		t.SendMessage ("OnSetHasPlay");
	}

	void OnSetActiveMele(bool a){
		transform.FindChild ("AreaMele").gameObject.SetActive (a);
	}

	void OnCallRangerWeapon(){
		Instantiate (rangerWeapon, transform.position, rangerWeapon.transform.rotation);
		GameObject.Find ("GameManagement").SendMessage ("OnSetRangerWeaponAfterFire");
	}

	void OnFirePowerDark(bool f){
		if (f) {
			Instantiate (darkWeapon, transform.position, darkWeapon.transform.rotation);
		}
	}

	void OnSetGravityPlayer(bool g){
		onLand = false;
		GetComponent<Rigidbody> ().useGravity = g;
		GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
	}

	void OnSetActiveController(bool c){
		hasController = c;
		transform.FindChild ("Graphic").SendMessage ("OnSetController", c);
	}

	// The cast effect shows its level as its size.
	void OnSetActiveEffectCast(int t){
		GameObject effect = transform.FindChild ("EffectCast").gameObject;
		effect.SetActive (true);
		effect.transform.localScale = new Vector3 (t, t, 1);
	}

	void OnSetInactiveEffectCast(){
		transform.FindChild ("EffectCast").gameObject.SetActive (false);
	}
}
