using UnityEngine;

/// <summary>
/// Plays a sprite sheet of colCount by rowCount cells, then removes itself.
/// </summary>
public class Explossion : MonoBehaviour {
	public int colCount = 7;
    public int rowCount = 6;
 
    public int rowNumber;
    public int colNumber;
    public int totalCells;
    public int fps = 0;
    public Vector2 offset;	
	
	public bool playing = true;
	float startTime;

	// Use this for initialization
	void Start () {
	
		totalCells = colCount * rowCount;
		startTime = Time.time;
        renderer.material.mainTextureOffset = new Vector2(0,0);
	}
	
	// Update is called once per frame
	void Update () {
	
		 // Runs first so playing is set before the check below.
		 SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps);
		if(playing == false)
		{
			Destroy (gameObject);
			playing = false;
			
		}
		Debug.Log(""+playing);
	}
	
	 /// <summary>
	 /// Index comes from the time since Start, so every explosion starts on the first cell.
	 /// </summary>
	 public void SetSpriteAnimation(int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int fps)
    {
        // Calculate index
        int index = (int)((Time.time - startTime) * fps);
        // Repeat when exhausting all cells
        index = index % totalCells;
 
        // Size of every cell
        float sizeX = 1.0f / colCount;
        float sizeY = 1.0f / rowCount;
        Vector2 size = new Vector2(sizeX,sizeY);
 
        // split into horizontal and vertical index
        var uIndex = index % colCount;
        // Index 9 with 7 columns gives column 2, row 1.
        var vIndex = index / colCount;
 
        // build offset
        // v coordinate is the bottom of the image in opengl so we need to invert.
        offset = new Vector2((uIndex + colNumber) * size.x, 1.0f - size.y - (vIndex + rowNumber) * size.y);
 
        renderer.material.SetTextureOffset ("_MainTex", offset);
        renderer.material.SetTextureScale  ("_MainTex", size);
		// Playback stops on the last cell. With fps 0 the index stays 0, so it never ends unless
		// totalCells is 1.
		if(index >= totalCells-1)
		playing = false;
	}
}
