/*
 * Animates a sprite sheet and, while on row 0, sends OnDestroySelf to the root once the u offset
 * passes 0.75; OnSetRowNumber switches rows and restarts the clock.
 */
using UnityEngine;

public class AnimationExplosion : MonoBehaviour {

	public int colCount =  4; 
	public int rowCount =  4; 
	
	public int rowNumber = 0; //Zero Indexed
	public int colNumber = 0; //Zero Indexed
	public int totalCells = 4;
	public bool hasChange;
	public int fps = 10;
	Vector2 offset;
	float currentTime;
	float lastTime;

	void Update () {
		// lastTime starts at 0, so the first run measures from game start rather than from spawn.
		currentTime = Time.time - lastTime;
		SetSpriteAnimation (colCount, rowCount, rowNumber, colNumber, totalCells, fps);
		if (rowNumber == 0) {
			if (offset.x > 0.75) {
				transform.root.SendMessage("OnDestroySelf");
			}
		}
	}

	public void OnSetRowNumber(int numb){
		// Backdating by 0.25 s starts the new row at frame 2 when fps is 10: (int)(0.25*10) = 2.
		lastTime = Time.time-0.25f;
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
