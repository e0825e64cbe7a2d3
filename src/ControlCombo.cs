/*
 * Maps a combo count to a display column: 2–4 gives 0, 5–7 gives 1, 8–11 gives 2, 12 or more gives
 * 3; below 2 nothing is sent.
 */
using UnityEngine;

public class ControlCombo : MonoBehaviour {

	public GameObject graphicC;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnDeactive(){
	}

	void OnGetCombo(int g){
		if (g >= 2 && g<5) {
			g = 0;
		} else if (g >= 5 && g < 8) {
			g = 1;
		} else if (g >= 8 && g < 12) {
			g = 2;
		} else if (g >= 12) {
			g = 3;
		} else {
			g = -1;
		}

		if (g >= 0) {
			graphicC.SendMessage ("OnSetColNumber", g);
		}
	}
}
