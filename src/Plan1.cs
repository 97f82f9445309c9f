/*
 * Enemy plane that fires a laser below itself every efireRate seconds, removes itself 15 seconds
 * later, and reacts to tagged collisions by exploding or vanishing.
 */
using UnityEngine;

public class Plan1 : MonoBehaviour {

	public float speed;
	public Transform plan1_Lazer;
	public new float efireRate;
	public new float nextEnemyShot;
	public GameObject enemy;

	public float moveThreshold;

	public GameObject explossion;

	 /// <summary>
	 /// Defaults only; serialized inspector values replace them when the component loads.
	 /// </summary>
	 public Plan1(){
		speed=5;
		efireRate = 0.5f;
		nextEnemyShot = 0.1f;
		
		
	}
	// Use this for initialization
	void Start () {

		transform.Rotate (180,90,90);
	}
	
	// Update is called once per frame
	void Update () {
		// Time.time counts from game start, so a plane spawned at 60 s fires on its first frame
		// and next at 60.5 s.
		if (Time.time > nextEnemyShot){
			Instantiate(plan1_Lazer,new Vector3(transform.position.x,transform.position.y-0.5f,1),Quaternion.identity);
			nextEnemyShot=Time.time+efireRate;	
		}
		
		Destroy(gameObject,15);
		
		
	}

	//<<<<<<<<<<COLLIDE PLAYER>>>>>>>>>


	void OnCollisionEnter ( Collision collision) {
		
		if (collision.gameObject.tag == "lower") {
			Destroy(gameObject);
			
		} 
		
		if (collision.gameObject.tag == "enemy") {
			Destroy(collision.gameObject);

			startExplossion ();	
			
		} 
		if (collision.gameObject.tag == "Player") {
			Destroy(gameObject);
			startExplossion ();	
			
		} 
		
	}

	public void startExplossion(){
		
		float x = transform.position.x;
		float y = transform.position.y;
		
		Instantiate(explossion, transform.position, transform.rotation);
		
	}
}
