/*
 * Moves an enemy plane along its local negative z axis and fires a projectile 1 unit below it
 * every efireRate seconds. Contact with a boundary tag or a player shot removes it, and only a
 * player shot makes it drop coins.
 */
using UnityEngine;

[System.Serializable]
public class Plane3 : MonoBehaviour
{
	public float speed = 2.0f;
	public Transform jet1_Lazer;
	public float efireRate = 2.5f;
	public float nextEnemyShot = 0.1f;
	public GameObject enemy;
	public float moveThreshold;
	public Texture2D newTexture;
	public GameObject explossion;
	public Transform throw_Coins;
	
	public virtual void  Start ()
	{
		transform.Rotate(-90, 180, 0, Space.World);
	}
	
	public virtual void  Update ()
	{
		// The speed is negated, so the plane moves along local -z; with speed 2 at 60 frames per
		// second that is about 0.033 units per frame.
		float moveDist = speed * Time.deltaTime * - 1;
		transform.Translate(new Vector3(0, 0, moveDist));
		// Because nextEnemyShot starts at 0.1, the first shot fires once game time reaches 0.1 s,
		// then one every 2.5 s by default.
		if (!(Time.time < nextEnemyShot))
		{
			Instantiate(jet1_Lazer, new Vector3(transform.position.x, transform.position.y - 1, 1), Quaternion.identity);
			nextEnemyShot = Time.time + efireRate;
		}
		Destroy(gameObject, 15);
	}
	
	public virtual void  OnCollisionEnter ( Collision collision  )
	{
		if (collision.gameObject.tag == "lower")
		{
			Destroy(gameObject);
		}
		if (collision.gameObject.tag == "Left")
		{
			Destroy(gameObject);
		}
		if (collision.gameObject.tag == "Right")
		{
			Destroy(gameObject);
		}
		// A player shot destroys both objects and spawns throw_Coins at this plane's position.
		if (collision.gameObject.tag == "lazer")
		{
			Destroy(gameObject);
			Destroy(collision.gameObject);
			coins();
		}
	}
	
	public virtual void  startexplosion ()
	{
		float x = transform.position.x;
		float y = transform.position.y;
		Instantiate(explossion, transform.position, transform.rotation);
	}
	
	public virtual void  coins ()
	{
		float x = transform.position.x;
		float y = transform.position.y;
		Instantiate(throw_Coins, transform.position, transform.rotation);
	}
	
	public virtual void  Main ()
	{
	}
}
