/*
 * Plays one clip from an inspector-set list: callers pick a clip with OnSetClip, then call
 * OnSetHasPlay, and the next Update stops any sound and plays the chosen clip.
 */
using UnityEngine;

public class AudioInGame : MonoBehaviour {

	public AudioClip[] clips;
	public bool autoMute;

	AudioClip currentClip;
	AudioSource audioGame;

	bool hasPlay;
	bool hasMute;
	// Use this for initialization
	void Start () {
		hasPlay = false;
		audioGame = gameObject.GetComponent<AudioSource> ();
		currentClip = clips [0];
		if (autoMute) {
			if (PlayerPrefs.HasKey ("audio")) {
				if (PlayerPrefs.GetInt ("audio") == 1) {
					hasMute = false;
				} else {
					hasMute = true;
				}
			}
		}
		if (hasMute) {
			audioGame.mute = true;
		} else {
			audioGame.mute = false;
		}
	}

	// Update is called once per frame
	void Update () {
		if (hasPlay) {
			hasPlay=false;
			if(audioGame.isPlaying){
				audioGame.Stop();
			}
			audioGame.clip = OnGetClip();
			audioGame.Play();
		}
	}
	
	/// <summary>
	/// t is one-based: t=1 picks clips[0], t=2 picks clips[1]; zero or a value past the array keeps
	/// the current clip.
	/// </summary>
	public void OnSetClip(int t){
		int index = 0;
		foreach (AudioClip i in clips){
			index ++;
			if(t==index){
				currentClip=i;
			}
		}
	}
	
	public AudioClip OnGetClip (){
		return currentClip;
	}
	
	public void OnSetHasPlay(){
		if (!hasPlay) {
			hasPlay=true;
		}
	}
}
