/*
 * Pulses a GUITexture by stepping its alpha by 0.025 per GUI pass between 0 and 0.5. A touch sends
 * OnTapIntro to the parent.
 */
using UnityEngine;

public class GetTapIntro : MonoBehaviour {
	private float opc;
	private bool change;
	// Use this for initialization
	void Start () {
	
	}

	void OnGUI(){
		if(!change){
			if(opc > (0.0f)){
				opc -= 0.025f;
			}	else	{
				change = true;
			}
		}	else	{
			if(opc < 0.5f){
				opc += 0.025f;
			}	else	{
				change = false;
			}
		}
		gameObject.GetComponent<GUITexture>().color = new Color(0.5f, 0.5f, 0.5f, opc);
	}
	
	void OnTouchBegan () {
		transform.parent.SendMessage("OnTapIntro");
	}
}
