/*
 * Turns the mouse into touches: a press sends OnTouchBegan to every active GUITexture under the
 * point; a release sends OnTouchEnded to those under it and OnTouchEndedAnyWhere to all of them.
 */
using UnityEngine;

public class ControlTouch : MonoBehaviour {

	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			foreach (GUITexture t in FindObjectsOfType<GUITexture> ()) {
				if (t.HitTest (Input.mousePosition)) {
					t.SendMessage ("OnTouchBegan", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
		if (Input.GetMouseButtonUp (0)) {
			foreach (GUITexture t in FindObjectsOfType<GUITexture> ()) {
				if (t.HitTest (Input.mousePosition)) {
					t.SendMessage ("OnTouchEnded", SendMessageOptions.DontRequireReceiver);
				}
				t.SendMessage ("OnTouchEndedAnyWhere", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
