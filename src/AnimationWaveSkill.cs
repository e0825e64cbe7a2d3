/*
 * Plays a skill wave sprite animation and, the first time the u offset passes 0.83, sends
 * OnDestroySelfss to the root; callOne keeps it from repeating on later frames.
 */
using UnityEngine;

public class AnimationWaveSkill : MonoBehaviour {

	public int colCount =  4; 
	public int rowCount =  4; 
	
	public int rowNumber = 0; //Zero Indexed
	public int colNumber = 0; //Zero Indexed
	public int totalCells = 4;
	public int fps = 10;
	public bool hasChange;

	Vector2 offset;
	float currentTime;
	float lastTime;
	bool callOne;

	void Update () {
		currentTime = Time.time-lastTime;
		SetSpriteAnimation (colCount, rowCount, rowNumber, colNumber, totalCells, fps);
		if (!callOne) {
			if(offset.x>0.83f){
				callOne=true;
				transform.root.gameObject.SendMessage("OnDestroySelfss");
			}
		}
	}

	void Start(){
		// Backdating 0.15 s at the default 10 fps starts on frame 1: (int)(0.15*10) = 1.
		lastTime = Time.time-0.15f;
	}

	public void OnSetRowNumber(int numb){
		// A row change restarts at frame 2 at 10 fps but does not clear callOne, so a later row
		// never sends the message again.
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
