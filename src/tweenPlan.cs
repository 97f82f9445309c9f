/*
 * Enemy plane that fires a laser 0.5 units to its right every efireRate seconds, removes itself
 * after 20 seconds, and vanishes on touching a lower or upper boundary or a laser.
 */
using UnityEngine;

public class tweenPlan : MonoBehaviour {

	public float speed;
	public Transform ejet_Lazer;
	public new float efireRate;
	public new float nextEnemyShot;
	public GameObject enemy;
	public float moveThreshold;
	
	public tweenPlan(){
		
		speed=5;
		efireRate = 0.5f;
		nextEnemyShot = 0.1f;
		
		
	}
	// Use this for initialization
	void Start () {
		transform.Rotate (0, -90,-90);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Time.time counts from game start, so a plane spawned late fires on its first frame.
		if (Time.time > nextEnemyShot){
			Instantiate(ejet_Lazer,new Vector3(transform.position.x+0.5f,transform.position.y,1),Quaternion.identity);
			nextEnemyShot=Time.time+efireRate;	
		}
		
		Destroy(gameObject,20);
	}

	void OnCollisionEnter ( Collision collision) {
		
		if (collision.gameObject.tag == "lower") {
			Destroy(gameObject);

			

		} 
		if (collision.gameObject.tag == "upper") {
			Destroy(gameObject);
			
			
			
		} 

		if (collision.gameObject.tag == "lazer") {
			Destroy(gameObject);
			
			
			
		} 

		
	}
}
