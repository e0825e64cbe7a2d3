/*
 * Starts this object's AudioSource once at scene start, muted unless the saved "audio" preference
 * is 1; with no saved preference it plays unmuted.
 */
using UnityEngine;

public class AudioBGInGame : MonoBehaviour {

	bool hasMute = false;

	// Use this for initialization
	void Start () {

		AudioSource currentAudio = gameObject.GetComponent<AudioSource> ();

		if (PlayerPrefs.HasKey ("audio")) {
				
			if (PlayerPrefs.GetInt("audio")==1){
				hasMute=false;
			}else{
				hasMute=true;
			}
		}
		
		if (hasMute) {
			currentAudio.mute=true;
		} else {
			currentAudio.mute=false;
		}
		
		currentAudio.Play ();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
