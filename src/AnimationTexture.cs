/*
 * Animates the character and times its attacks: OnSetRowNumber(3) plays the melee sound, saves the
 * return row and backdates the clock 0.25 s; Update keeps the root's melee area on while u is
 * between 0.2 and 0.85, then returns to the saved row at 8 fps. OnSetHasRanger(true) fires the
 * ranged sound and weapon once; OnSetController(false) stops all of this.
 */
using UnityEngine;

public class AnimationTexture : MonoBehaviour {
	
	public int colCount =  4; 
	public int rowCount =  4; 
	
	public int rowNumber = 0; //Zero Indexed
	public int colNumber = 0; //Zero Indexed
	public int totalCells = 4;
	public int fps = 10;
	int rowOld;
	Vector2 offset;
	float useTimer;
	float oldTimer;
	bool hasSetTime;
	bool hasRanger;
	bool hasController;
	bool checkTimes;
	bool inAttack;
	int attackFrames=0;
	
	void Start () {
		hasController = true;
	}
	
	void OnSetController(bool f){
		hasController = f;
	}
	
	void Update () {
		if (hasSetTime) {
			hasSetTime=false;
			oldTimer=Time.time-0.25f;
			inAttack=true;
		}
		useTimer = Time.time - oldTimer;
		SetSpriteAnimation (colCount, rowCount, rowNumber, colNumber, totalCells, fps);
		if (hasController) {
			if (rowNumber == 3) {
				if (!hasRanger) {
					if (offset.x > 0.2f && offset.x < 0.85f) {
						transform.root.SendMessage ("OnSetActiveMele", true);
					} else if (offset.x > 0.85f) {
						transform.root.SendMessage ("OnSetActiveMele", false);
					}
				}
				// A u offset of 0 also ends the attack, so wrapping back to the first column
				// returns to the saved row.
				if (offset.x > 0.8f || offset.x==0) {
					inAttack=false;
					OnSetFps(8);
					rowNumber=rowOld;
				}
			} else {
				// Outside the attack row the melee area is turned off if still active, so an
				// attack cut short by a row change does not leave it on.
				if(transform.root.FindChild("AreaMele").gameObject.activeSelf){
					transform.root.SendMessage ("OnSetActiveMele", false);
				}
			} 	
			if (hasRanger) {
				if(checkTimes){
					checkTimes=false;						
					transform.root.SendMessage("CallRangerAudio");
					transform.root.SendMessage("OnCallRangerWeapon");
				}
			}
		}
	}
	
	public void OnSetHasRanger(bool hr){
		hasRanger=hr;
		if (hr) {
			checkTimes=true;
		}
	}
	
	public void OnSetRowNumber(int numb){
		if (hasController) {
			if (numb == 3) {
				transform.root.SendMessage("CallMeleAudio");
				hasSetTime=true;
				rowOld=rowNumber;
				// Starting an attack while already attacking would save row 3 itself, so row 1
				// becomes the return row instead.
				if(rowOld==3){
					rowOld=1;
				}
			}
			rowNumber = numb;
		}
	}
	
	public void OnSetFps(int fp){
		fps = fp;
	}

	void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber, int totalCells ,int fps){
		// Calculate index
		int index = (int)(useTimer * fps);
		// Repeat when exhausting all cells
		index = index % totalCells;
		
		// Size of every cell
		float sizeX = 1.0f / colCount;
		float sizeY = 1.0f / rowCount;
		Vector2 size =  new Vector2(sizeX,sizeY);
		
		// split into horizontal and vertical index
		var uIndex = index % colCount;
		var vIndex = index / colCount;

		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		offset = new Vector2((uIndex+colNumber) * size.x, 1.0f - size.y - (vIndex +rowNumber) * size.y);
		GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
		GetComponent<Renderer>().material.SetTextureScale ("_MainTex", size);
		if (inAttack) {
			++attackFrames;
		}
	}
}
