/*
 * Vibrates the handheld on OnCallVibrate only when the saved "vibrate" preference is 1; with no
 * saved preference it stays off.
 */
using UnityEngine;

public class VibrateControlInGAme : MonoBehaviour {

	bool hasVibrate = false;

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("vibrate")) {
			if (PlayerPrefs.GetInt ("vibrate") == 1) {
				hasVibrate=true;
			} else {
				hasVibrate=false;
			}
		}
	}
	
	public void OnCallVibrate() {
		if (hasVibrate) {
			Handheld.Vibrate ();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
