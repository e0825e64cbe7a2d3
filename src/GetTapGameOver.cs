/*
 * A touch on this object loads the scene named InTotal.
 */
using UnityEngine;

public class GetTapGameOver : MonoBehaviour {
	void OnTouchBegan () {
		Application.LoadLevel("InTotal");
	}
}
