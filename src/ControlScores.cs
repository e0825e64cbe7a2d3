/*
 * Keeps a running score from OnAddScores and shows it in a GUIText. totals counts up by one per
 * GUI pass toward scores, and the label shows totals, rewritten only on passes where it moved.
 */
using UnityEngine;

public class ControlScores : MonoBehaviour {

	private int scores;
	private int totals;
	public GameObject scoreText;
	private bool hasSetText;
	// Use this for initialization
	void Start () {
		scores = 0;
		totals = 0;
	}

	void OnGUI(){
		if(totals<scores){
			totals++;
			if(totals > scores){
				totals = scores;
			}
			hasSetText = true;
		}
		if(hasSetText){
			hasSetText = false;
			// The label shows totals, so it counts up one per pass to the new value.
			scoreText.GetComponent<GUIText>().text = totals.ToString();
		}
	}

	public void OnAddScores(int c){
		scores += c;
		OnSaveScore();
	}

	private void OnSaveScore(){

	}

}
