/*
 * Plays a flipbook animation from a tile sheet while the object moves along its own Y axis, and
 * removes the object when it hits something tagged "lower" or "Player". Start turns the object
 * first, so that local Y points along the intended path.
 */
using UnityEngine;

[System.Serializable]
public class RotatedTileScroller : MonoBehaviour
{
	public float speed = 3;
	public int uvAnimationTileX = 5;
	public int uvAnimationTileY = 1;
	public float framesPerSecond = 10.0f;

	public virtual void Start()
	{
	
		transform.Rotate(90,90,0,Space.World);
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
		
		
		// V counts rows from the top because UV space starts at the bottom left. With the 5 by 1
		// defaults at 10 fps, Time.time 1.23 gives index 12 % 5 = 2, size (0.2, 1) and offset
		// (0.4, 0).
		Vector2 offset = new Vector2(uIndex * size.x , 1.0f- size.y - vIndex *size.y);
		
		
		
		
		
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale ("_MainTex", size);
		
		// Translate works in local space, so this movement follows the rotation set in Start.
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
