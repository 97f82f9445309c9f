/*
 * Animates a tile sheet as a flipbook while moving along local Y, and destroys itself when it
 * touches something tagged "lower" or "Player".
 */
using UnityEngine;

[System.Serializable]
public class TileAnimatorScroller : MonoBehaviour
{
	public float speed = 3;
	public int uvAnimationTileX = 5;
	public int uvAnimationTileY = 1;
	public float framesPerSecond = 10.0f;
	
	public virtual void Start()
	{
	}
	

	public virtual void Update ()
	{
		
		// Calculate index
		int index = (int)(Time.time * framesPerSecond);
		// repeat when exhausting all frames
		index = index % (uvAnimationTileX * uvAnimationTileY);
		
		// Size of every tile
		Vector2 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		
		// split into horizontal and vertical index
		int uIndex = index % uvAnimationTileX;
		int vIndex = index / uvAnimationTileX;
		
		
		// Rows are counted from the top. On a 2 by 2 sheet, index 3 gives uIndex 1 and vIndex 1,
		// so the offset is (0.5, 1 - 0.5 - 0.5) = (0.5, 0), which is the bottom-right tile.
		Vector2 offset = new Vector2(uIndex * size.x , 1.0f- size.y - vIndex *size.y);
		
		
		
		
		
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale ("_MainTex", size);
		
		// Moves at speed units per second along local Y, frame-rate independent through
		// Time.deltaTime.
		transform.Translate(new Vector3(0,speed*Time.deltaTime,0));
		
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		
		if (collision.gameObject.tag == "lower") {
			
			
			Destroy(gameObject);
		}
		
		if(collision.gameObject.tag == "Player")
		{
			
			
			
			Destroy(gameObject);
			
		} 
		
	}
	
	public virtual void Main()
	{
	}
}
