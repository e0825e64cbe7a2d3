/*
 * Plays a sprite-sheet animation by setting the material's texture offset and scale each frame.
 * Other scripts choose the row, starting column, cell count and speed through messages. While row
 * 1 plays, an offset outside 0.002–0.875 sends OnDestroySelf to the root, so row 1 acts as play
 * once, then remove.
 */
using UnityEngine;

public class EnemyAnimationTexture : MonoBehaviour {
	public int rowNumber;
	public int colNumber;
	public int colCount = 4;
	public int rowCount = 4;
	public int totalCells = 4;
	public int fps=10;
	public bool hasChange;
	private Vector2 offset;
	private float currentTime;
	private float lastTime;
	
	void Update () {
		currentTime = Time.time - lastTime;
		SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);
		if(rowNumber == 1){
			if((offset.x > (0.875f))||(offset.x < (0.002f))){
				transform.root.SendMessage("OnDestroySelf");
			}
		}
	}

	public void OnSetRowNumber(int numb){
		// Backdating lastTime by 0.25 s starts the new row a few cells in; at 10 fps the index
		// starts at 2.
		lastTime = Time.time - 0.25f;
		rowNumber = numb;
	}

	public void OnSetFps(int fp){
		fps=fp;
	}

	public void OnSetColNumber(int c){
		if(c!=colNumber){
			colNumber = c;
		}
	}

	public void OnSetTotalCell(int t){
		if(t!=totalCells){
			totalCells = t;
		}
	}
	
	private void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber,int totalCells,int fps)
	{
		// Calculate index
		int index = Mathf.FloorToInt(currentTime*fps);
		// Repeat when exhausting all cells
		index = index % totalCells;
		
		// Size of every cell
		float sizeX = 1.0f / colCount;
		float sizeY = 1.0f / rowCount;
		var size = new Vector2(sizeX,sizeY);
		
		// split into horizontal and vertical index
		var uIndex = index % colCount;
		var vIndex = index / colCount;
		
		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		offset = new Vector2((uIndex+colNumber)*size.x,1.0f - size.y - (vIndex + rowNumber) * size.y);
		
		GetComponent<Renderer>().material.SetTextureOffset ("_MainTex", offset);
		GetComponent<Renderer>().material.SetTextureScale  ("_MainTex", size);
	}
}
