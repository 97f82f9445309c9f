/*
 * Plays a sprite-sheet animation of uvAnimationTileX by uvAnimationTileY frames at framesPerSecond
 * while moving down at speed units per second. It is destroyed on hitting an object tagged "lower"
 * or "Player".
 */
using UnityEngine;

public class throw_Coins : MonoBehaviour 
{
	public float speed = 3;
	public int uvAnimationTileX = 5;
	public int uvAnimationTileY = 1;
	public float framesPerSecond = 10f;

	public virtual void Start () 
	{

	}
	
	// Update is called once per frame
	public virtual void Update () 
	{

		int index = (int)(Time.time * framesPerSecond);
		index = index % (uvAnimationTileX * uvAnimationTileY);
		// Size of every tile
		Vector2 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);

		int uIndex = index % uvAnimationTileX;
		int vIndex = index / uvAnimationTileX;
		// Rows count from the top, so V is flipped. For example, with 5 by 1 tiles at 10 fps,
		// Time.time 1.25 gives frame 12 % 5 = 2 and offset (0.4, 0).
		Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);

		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale  ("_MainTex", size);

		transform.Translate(new Vector3(0,speed*Time.deltaTime*-1,0));

	}

	 public virtual void OnCollisionEnter(Collision collision)
	{

			if (collision.gameObject.tag=="lower")

				Destroy(gameObject);

			if (collision.gameObject.tag=="Player")

				Destroy(gameObject);
	}
}
