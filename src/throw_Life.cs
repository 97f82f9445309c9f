/*
 * Same falling sprite animation with a one-column, eight-row sheet by default. The object is
 * destroyed after fifteen seconds or on hitting an object tagged "lower" or "Player".
 */
using UnityEngine;

public class throw_Life : MonoBehaviour 
{
		public float speed = 3;
	
		public int uvAnimationTileX = 1;

		public int uvAnimationTileY = 8;

		public float framesPerSecond = 10f;

		public virtual void Update () 
		{

		int index = (int)(Time.time * framesPerSecond);
		index = index % (uvAnimationTileX * uvAnimationTileY);
		// Size of every tile
		Vector2 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);

		int uIndex = index % uvAnimationTileX;
		int vIndex = index / uvAnimationTileX;
		// With 1 by 8 tiles, frame 3 gives vIndex 3 and offset (0, 1 - 0.125 - 0.375) = (0, 0.5).
		Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);

		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale  ("_MainTex", size);

		transform.Translate(new Vector3(0,speed*Time.deltaTime*-1,0));
		Destroy(gameObject, 15);

		}

		 public virtual void OnCollisionEnter(Collision collision)
		{

			if (collision.gameObject.tag=="lower")

					Destroy(gameObject);

			if (collision.gameObject.tag=="Player")

					Destroy(gameObject);
		}
}
