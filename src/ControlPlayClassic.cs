using UnityEngine;

public class ControlPlayClassic : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTouchEndedAnyWhere () {
		this.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0.7f);
	}
	void OnTouchBegan () {
		this.GetComponent<GUITexture>().color=new Color(0.5f,0.5f,0.5f,0f);
	}
	void OnTouchEnded () {
		GameObject.Find ("AudioController").SendMessage ("CallClickAudio");
		Application.LoadLevel ("InGame");
	}
}
