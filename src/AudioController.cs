/*
 * The menu's click sound: CallClickAudio plays this object's AudioSource.
 */
using UnityEngine;

public class AudioController : MonoBehaviour {

	void CallClickAudio(){
		GetComponent<AudioSource> ().Play ();
	}
}
