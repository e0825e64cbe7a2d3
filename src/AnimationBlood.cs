/*
 * Plays a looping sprite-sheet animation and, with hasAutoEnd on row 0, tells its parent to
 * deactivate once the frame's u offset passes 0.65.
 */
using UnityEngine;

public class AnimationBlood : MonoBehaviour {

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
		// A lastTime of 0 marks a restart: the clock is taken on the first frame and again after
		// each auto-end.
		if (lastTime == 0) {
			lastTime = Time.time;
		} 
		currentTime = Time.time - lastTime;
		SetSpriteAnimation (colCount, rowCount, rowNumber, colNumber, totalCells, fps);
		if (rowNumber == 0) {
			if (hasAutoEnd) {
				if (offset.x > 0.65) {
					lastTime=0;
					transform.parent.SendMessage("OnDeactive");
				}
			}
		} 
	}
	
	/// <summary>
	/// With 4 columns, 4 rows, totalCells 4 and fps 10: at 0.25 s index is 2, giving offset (0.5,
	/// 0.75) on row 0, column 0, and scale 0.25 by 0.25.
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
