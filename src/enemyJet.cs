/*
 * Mirrors Jet with a -40-degree roll, so this jet slants the other way while it moves down and
 * fires jet_Lazer2 on a timer. It is destroyed at the top as well as the bottom, left and right
 * bounds. It has no timed removal and drops no coins.
 */
using UnityEngine;

public class enemyJet : MonoBehaviour {

	public float speed = 5;
	public Transform jet_Lazer2;
	
	public float efireRate = 0.5f;
	public float nextEnemyShot = 0.1f;
	public GameObject enemy;
	public float moveThreshold;
	
	// Use this for initialization
	void Start () {
	
		// The negative roll sends the local downward move diagonally to the opposite side from
		// Jet.
		transform.Rotate (0,Time.deltaTime,-40,Space.World);
	}
	
	// Update is called once per frame
	void Update () {
	
		float moveSpeed = speed * Time.deltaTime * -1;
		transform.Translate (new Vector3 (0,moveSpeed,0));
		
		// nextEnemyShot starts at 0.1, so the first shot comes almost at once, and shots then come
		// every efireRate seconds.
		if (Time.time >= nextEnemyShot) {
			
			Instantiate (jet_Lazer2, new Vector3 (transform.position.x, transform.position.y, 1), Quaternion.identity);
			nextEnemyShot = Time.time + efireRate;
		}
		
	}
	
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "lower" ) {
			Destroy(gameObject);
			
			
		}
		if (collision.gameObject.tag == "upper" ) {
			Destroy(gameObject);
			
			
		}
		if (collision.gameObject.tag == "Left" ) {
			Destroy(gameObject);
			
			
		}
		if (collision.gameObject.tag == "Right" ) {
			Destroy(gameObject);
			
			
		}
	}
}
