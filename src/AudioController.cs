/*
 * The menu's click sound: CallClickAudio plays this object's AudioSource, muted unless the saved
 * "audio" preference is 1; with no saved preference it plays unmuted.
 */
using UnityEngine;

public class AudioController : MonoBehaviour {

	void CallClickAudio(){
		AudioSource currentAudio = GetComponent<AudioSource> ();
		currentAudio.mute = PlayerPrefs.HasKey ("audio") && PlayerPrefs.GetInt ("audio") != 1;
		currentAudio.Play ();
	}
}
