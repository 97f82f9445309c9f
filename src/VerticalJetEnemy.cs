/*
 * Moves an enemy jet along its local y axis, which its start-up 180° turn about world z reverses.
 * It fires a projectile 1 unit below it every efireRate seconds, and contact with a boundary tag
 * or a player shot removes it.
 */
using UnityEngine;

[System.Serializable]
public class VerticalJetEnemy : MonoBehaviour
{
	public float speed = 2.0f;
	public Transform jet1_Lazer;
	public float efireRate = 2.5f;
	public float nextEnemyShot = 0.1f;
	public GameObject enemy;
	public float moveThreshold;
	public GameObject explossion;
	public Transform throw_Coins;
	
	public virtual void  Start ()
	{
		transform.Rotate(0, 0, 180, Space.World);
	}
	
	public virtual void  Update ()
	{
		float moveDist = speed * Time.deltaTime;
		transform.Translate(new Vector3(0, moveDist, 0));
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
		// A player shot destroys both objects, but unlike the other jet types, no coins are
		// spawned here.
		if (collision.gameObject.tag == "lazer")
		{
			Destroy(gameObject);
			Destroy(collision.gameObject);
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
