/*
 * Runs a stationary boss that flips to face the other way at start and fires lasers on two
 * independent timers. One timer spawns a centre laser below the boss, and the other spawns a pair
 * to its left and right. Each laser hit starts a short coroutine that jolts the boss up and down.
 */
using UnityEngine;
using System.Collections;

public class Boss : MonoBehaviour {

	public float speed = 5;
	public Transform bossLazer;
	
	public Transform bossLazer1;
	public Transform bossLazer2;

	public float fireRate = 0.5f;
	public float nextfireRate = 0.5f;
	public float nextEnemyShot = 0.1f;
	public float nextShot = 0.1f;
	
	

	public GameObject enemy;
	public float moveThreshold;

	// Use this for initialization
	void Start () {
	
		// Half a turn about world Z, so the boss's local down points the other way.
		transform.Rotate (0,0,180,Space.World);
	}
	
	// Update is called once per frame
	void Update () {
		
		// With fireRate 0.5 the first centre shot comes once Time.time reaches 0.1, then one
		// follows every 0.5 seconds.
		if (Time.time >= nextEnemyShot ) {
			
			Instantiate (bossLazer, new Vector3 (transform.position.x, transform.position.y -1.4f, 1), Quaternion.identity);
			nextEnemyShot = Time.time + fireRate;
		}
		
		if (Time.time >= nextShot) {
		
			// The side pair sits 0.5 units either side of centre and uses its own interval, so it
			// can run at a different rate from the centre shot.
			Instantiate (bossLazer1, new Vector3 (transform.position.x +0.5f, transform.position.y, 1), Quaternion.identity);
			nextShot = Time.time + nextfireRate;
			
			Instantiate (bossLazer2, new Vector3 (transform.position.x -0.5f, transform.position.y, 1), Quaternion.identity);
			nextShot = Time.time + nextfireRate;
			
		}
	}
	
	/// <summary>
	/// Returning IEnumerator lets Unity run the collision handler as a coroutine, so the waits
	/// below do not stall the frame.
	/// </summary>
	IEnumerator OnCollisionEnter(Collision collision)
	{
	
		if(collision.gameObject.tag == "lazer")
		{
			// Relative offsets of +0.15, -0.15, -0.15, +0.15 sum to zero, so the boss ends where
			// it began even if several hits overlap.
			Vector3 position = transform.position;
			position.y = transform.position.y + 0.15f;
			transform.position = position;
			yield return new WaitForSeconds(0.16f);
			position = transform.position;
			position.y = transform.position.y - 0.15f;
			transform.position = position;
			yield return new WaitForSeconds(0.16f);
			
			position = transform.position;
			position.y = transform.position.y - 0.15f;
			transform.position = position;
			yield return new WaitForSeconds(0.16f);
			position = transform.position;
			position.y = transform.position.y + 0.15f;
			transform.position = position;
				
		
		}
	}
}
