/*
 * Shows the combo graphic as a sprite-sheet animation whose starting column is set through
 * OnSetColNumber, so each combo tier picks its own column while frames keep advancing from it.
 */
using UnityEngine;

public class AnimationCombo : MonoBehaviour {
	
	public int colCount =  4; 
	public int rowCount =  4; 
	
	public int rowNumber = 0; //Zero Indexed
	public int colNumber = 0; //Zero Indexed
	public int totalCells = 4;
	public int fps = 10;
	public bool hasAutoEnd;
	Vector2 offset;
	float currentTime;
	float lastTime;

	void Update () {
		if (lastTime == 0) {
			lastTime = Time.time;
		} 
		currentTime = Time.time - lastTime;
		// The clock starts on the first Update and never resets, so frames keep cycling when the
		// column changes.
		SetSpriteAnimation (colCount, rowCount, rowNumber, colNumber, totalCells, fps);
	}

	void OnSetColNumber(int c){
		if (c != colNumber) {
			colNumber=c;
		}
	}

	/// <summary>
	/// Frames step right from colNumber: with 4 columns and colNumber 2, frame index 1 gives u
	/// offset (1+2)*0.25 = 0.75.
	/// </summary>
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
