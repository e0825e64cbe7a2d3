/*
 * Animates a boss skill sprite sheet whose row, column, cell count and fps can change at run time;
 * the clock starts in Start and restarts on OnReturnTime or a row change, and with hasEnd on row 0
 * a u offset past 0.65 sends OnDestroySelf to the root.
 */
using UnityEngine;

public class AnimationSkillBoss : MonoBehaviour {
	
	public int colCount =  4; 
	public int rowCount =  4; 
	
	public int rowNumber = 0; //Zero Indexed
	public int colNumber = 0; //Zero Indexed
	public int totalCells = 4;
	public int fps = 10;
	public bool hasEnd;
	
	Vector2 offset;
	float currentTime;
	float lastTime;

	void Start () {
		lastTime = Time.time;
	}
	void Update () {
		currentTime = Time.time - lastTime;
		SetSpriteAnimation (colCount, rowCount, rowNumber, colNumber, totalCells, fps);
		if (rowNumber == 0) {
			if(hasEnd){
				if(offset.x>0.65){
					transform.root.SendMessage("OnDestroySelf");
				}
			}
		} 
	}
	public void OnReturnTime(){
		lastTime=Time.time;
	}
	public void OnSetRowNumber(int numb){
		// No backdating here, so the new row starts on frame 0.
		lastTime = Time.time;
		rowNumber = numb;
	}
	public void OnSetFps(int fp){
		fps = fp;
	}

	public void OnSetColNumber(int c){
		if (c != colNumber) {
			colNumber=c;
		}
	}

	/// <summary>
	/// A new totalCells changes the wrap point at once: with the clock at 0.6 s and fps 10, index 6
	/// shows frame 2 with 4 cells but frame 6 with 8.
	/// </summary>
	public void OnSetTotalCell(int t){
		if (t != totalCells) {
			totalCells=t;
		}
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
