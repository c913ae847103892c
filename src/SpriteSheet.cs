/*
 * Animates a sprite sheet by stepping through frames startFrame to endFrame, frameDuration apart,
 * and offsetting the material texture to the current cell; changeCycle restarts on a new range.
 */
using UnityEngine;

public class SpriteSheet : MonoBehaviour {
	public int startFrame = 0;
	public int endFrame = 0;
	public int numRows;
	public int numColumns;
	private int currentFrame;
	public float frameDuration;
	public float timeElapsed = 0;
	public Texture2D sheet;
	Vector2 offset;
	public bool hasPlayedOnce = false;
	// Use this for initialization
	void Start () {
		renderer.material.mainTexture = sheet;
		// Each cell spans one column and one row, e.g. 4 columns and 2 rows give a scale of 0.25
		// by 0.5.
		renderer.material.mainTextureScale = new Vector2(1.0f /  numColumns, 1.0f / numRows);
		currentFrame = startFrame;
	}
	
	// Update is called once per frame
	void Update () {
		timeElapsed += Time.deltaTime;
		if (timeElapsed > frameDuration) {
			timeElapsed -= frameDuration;
			currentFrame++;
			if (currentFrame > endFrame) {
				currentFrame = startFrame;
				hasPlayedOnce = true;
			}
		}
		//compute the offset
		float x = currentFrame % numColumns;
		// Integer division: frame 6 with 4 columns gives column 2, row 1.
		float y = currentFrame / numColumns;
		float px = x / numColumns;
		float py = y / numRows;
		renderer.material.mainTextureOffset = new Vector2(px, py);
	}
	public void changeCycle (int start, int end) {
		// An unchanged range returns without restarting the cycle.
		if (start == startFrame && end == endFrame) {
				//nothing is changed
			return;
		}
		startFrame = start;
		endFrame = end;
		currentFrame = start;
		timeElapsed = 0;	
	}
	
	public void changeFrameDuration (float newDuration) {
		frameDuration = newDuration;
	}

	
	public int getCurrentFrame () {
		return currentFrame;
	}
}
