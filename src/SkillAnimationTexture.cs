/*
 * Animates a sprite sheet by setting the texture scale and offset from the time elapsed since
 * lastTime. Type "rotate" plays row 0 once at 5 fps, then loops row 1 at 10 fps. When switched to
 * row 2, it plays that row and sends OnSkillReturnPlayer to the root at its last column.
 */
using UnityEngine;

public class SkillAnimationTexture : MonoBehaviour {

	public int colCount = 4;
	public int rowCount = 4;
	public int rowNumber = 0; //Zero Indexed
	public int colNumber = 0; //Zero Indexed
	public int totalCells = 4;
	public int fps = 10;
	public bool hasChange=false;
	private Vector2 offset;
	private float currentTime,lastTime;
	public string type;
	// Use this for initialization
	void Start () {
		lastTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		currentTime = Time.time - lastTime;
		SetSpriteAnimation (colCount, rowCount, rowNumber, colNumber, totalCells, fps);
		// The offset checked here was set earlier in this frame, so an fps change only takes
		// effect next frame. With 4 columns, offset.x reaches 0.75 at the last column.
		if (type == "rotate") {
			if(rowNumber==0){
				OnSetFps(5);
				if(offset.x>=0.75){
					OnSetFps(10);
					rowNumber=1;
				}
			}else if(rowNumber==2){
				OnSetFps(5);
				if(offset.x>=0.75){
					transform.root.SendMessage("OnSkillReturnPlayer");
				}
			}
		}
	}

	public void OnSetRowNumber(int numb){
		// Restarts timing 0.05 s in. At 5 fps, floor(0.05 × 5) is 0, so the new row starts on its
		// first cell.
		lastTime = Time.time-0.05f;
		rowNumber = numb;
	}

	public void OnSetFps(int fp){
		fps = fp;
	}
	void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber,int totalCells,int fps){
		// The cell index is floor(elapsed × fps) wrapped by totalCells. V is flipped because
		// texture coordinates start at the bottom. For example, a 4×4 sheet at 10 fps after 0.25 s
		// gives index 2 and offset (0.5, 0.75 - rowNumber × 0.25).
		int index = (int)Mathf.Floor (currentTime * fps);
		index %= totalCells;
		Vector2 size = new Vector2 (1.0f / colCount, 1.0f / rowCount);
		float uIndex = index % colCount;
		float vIndex = index / colCount;
		offset = new Vector2 ((uIndex+colNumber) * size.x, (1.0f - size.y) - (vIndex +rowNumber) * size.y);
		this.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
		this.GetComponent<Renderer>().material.SetTextureScale("_MainTex", size);
	}
}
