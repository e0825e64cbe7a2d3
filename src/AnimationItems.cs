/*
 * Animates an item sprite sheet; OnSetRowNumber switches rows at 3 fps, and on row 1 the u offset
 * passing 0.65 sends OnDestroySelf to the root, or to the parent when useParent is set.
 */
using UnityEngine;

public class AnimationItems : MonoBehaviour {
	
	public int colCount =  4; 
	public int rowCount =  4; 
	
	public int rowNumber = 0; //Zero Indexed
	public int colNumber = 0; //Zero Indexed
	public int totalCells = 4;
	public int fps = 10;
	public bool hasChange;
	public bool useParent;
	Vector2 offset;
	float currentTime;
	float lastTime;

	void Update () {
		// lastTime is 0 until OnSetRowNumber, so the first row runs on game time.
		currentTime = Time.time - lastTime;
		SetSpriteAnimation (colCount, rowCount, rowNumber, colNumber, totalCells, fps);
		if (rowNumber == 1 ) {
			if(offset.x>0.65){
				if(!useParent){
					transform.root.SendMessage("OnDestroySelf");
				}else{
					transform.parent.SendMessage("OnDestroySelf");
				}
			}
		}
	}
	public void OnSetRowNumber(int numb){
		// At 3 fps the 0.25 s backdate gives (int)(0.75) = 0, so the new row starts on its first
		// frame; with 4 columns frame 3 (u 0.75) passes 0.65 about 0.75 s after the call.
		lastTime = Time.time-0.25f;
		OnSetFps (3);
		rowNumber = numb;
	}
	public void OnSetFps(int fp){
		fps = fp;
	}
	void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber, int totalCells ,int fps){
		// Calculate index
		int index = (int)(currentTime * fps);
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
	}
}
