/*
 * Moves an enemy ship along its tilted local y axis and fires enemy_Lazer shots on an efireRate
 * timer. It removes itself after 12 seconds or at a screen edge. A hit by a player laser spawns
 * coins.
 */
using UnityEngine;

[System.Serializable]
public class enemyShip : MonoBehaviour
{
	public float speed;
	public GameObject collissionWith;
	public Transform enemy_Lazer;
	public float efireRate;
	public float nextEnemyShot;
	public GameObject enemy;
	public float moveThreshold;
	public Texture2D newTexture;
	public Transform throw_Coins;
	
	public enemyShip()
	{
		speed = 5f;
		efireRate = 0.5f;
		nextEnemyShot = 0.1f;
	}
	
	public virtual void Start ()
	{
		// The -30 degree turn about world z makes every later Translate on local y move
		// diagonally.
		transform.Rotate(0, Time.deltaTime, -30f, Space.World);
	}
	
	public virtual void Update ()
	{
		var moveDist = speed * Time.deltaTime * -1;
		transform.Translate(new Vector3(0, moveDist, 0));
		if((Time.time < nextEnemyShot)){
		}else{
			// Shots spawn 0.3 left of and 0.2 above the ship at z=1, every 0.5 s by default.
			Instantiate(enemy_Lazer, new Vector3((transform.position.x - 0.3f), (transform.position.y + 0.2f), 1), Quaternion.identity);
			nextEnemyShot = (Time.time + efireRate);
		}
		Destroy(gameObject, 12);
	}	
	
	public virtual void OnCollisionEnter ( Collision collision  )
	{
		if((collision.gameObject.tag == "lower")) Destroy(gameObject);
		if((collision.gameObject.tag == "Left")) Destroy(gameObject);
		if((collision.gameObject.tag == "Right")) Destroy(gameObject);
		if((collision.gameObject.tag == "lazer")) coins();
	}

	public virtual void coins ()
	{
		Instantiate(throw_Coins, transform.position, transform.rotation);
	}
}
