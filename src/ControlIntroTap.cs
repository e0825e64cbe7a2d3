/*
 * Deactivates its own game object when it receives OnTapIntro.
 */
using UnityEngine;

public class ControlIntroTap : MonoBehaviour {
	private void OnTapIntro(){
		gameObject.SetActive(false);
	}
}
