/*
 * Moves an enemy jet down along a tilted path and fires jet_Lazer on a timer. It is removed at the
 * screen edges, and it drops coins each time a player laser hits it. The 40-degree roll at start
 * makes the local downward move run diagonally.
 */
using UnityEngine;

public class Jet : MonoBehaviour {

	public float speed = 5;
	public Transform jet_Lazer;
	
	public float efireRate = 0.5f;
	public float nextEnemyShot = 0.1f;
	public GameObject enemy;
	public float moveThreshold;
	public Transform throw_Coins;

	// Use this for initialization
	void Start () {
	
		// The Z roll sets the slant of the path, because Translate below moves along local axes.
		transform.Rotate (0,Time.deltaTime,40,Space.World);
	}
	
	// Update is called once per frame
	void Update () {
	
		float moveSpeed = speed * Time.deltaTime * -1;
		transform.Translate (new Vector3 (0,moveSpeed,0));
		
		if (Time.time >= nextEnemyShot) {
			
			Instantiate (jet_Lazer, new Vector3 (transform.position.x, transform.position.y, 1), Quaternion.identity);
			nextEnemyShot = Time.time + efireRate;
		}
		// Called every frame with a 12-second delay, so the jet cannot outlive that time.
		Destroy (gameObject, 12);
	}
	
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "lower" ) {
			Destroy(gameObject);
			
			
		}
		
		if (collision.gameObject.tag == "Left" ) {
			Destroy(gameObject);
			
			
		}
		if (collision.gameObject.tag == "Right" ) {
			Destroy(gameObject);
			
			
		}
		// A laser hit spawns coins but does not destroy the jet, so each hit drops another batch.
		if (collision.gameObject.tag == "lazer" ) {
			
			
			coins();
			
		}
	}
	
	public void coins()
	{
		float x = transform.position.x;
		float y = transform.position.y;
		Instantiate(throw_Coins, transform.position, transform.rotation);	
	}
}
