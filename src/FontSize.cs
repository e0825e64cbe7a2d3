/*
 * Sets the GUIText font size once from the screen width divided by percent (15 if unset), so 1080
 * px gives 72, and applies it on every GUI pass.
 */
using UnityEngine;

public class FontSize : MonoBehaviour {

	public float percent;
	private int size;
	// Use this for initialization
	void Start () {
		if(percent == 0){
			percent = 15.0f;
		}
		size = Mathf.FloorToInt(Screen.width/percent);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		gameObject.GetComponent<GUIText>().fontSize = size;
	}
}
