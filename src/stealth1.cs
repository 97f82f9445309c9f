/*
 * Works like stealth but is rotated +90° at start. It drops a stealthLazer shot 0.5 below itself
 * every efireRate seconds and schedules its own removal 7.5 s ahead. Touching an object tagged
 * lower destroys it, and touching an enemy destroys that enemy and spawns an explosion here.
 */
using UnityEngine;

public class stealth1 : MonoBehaviour {
	public float speed = 5;
	public Transform stealthLazer;
	public float efireRate = 0.5f;
	public float nextEnemyShot = 0.1f;
	public GameObject enemy;
	public GameObject explossion;
		
	public void Start () {
		   	transform.Rotate(0,0,90);
	}
	
	// Update is called once per frame
	public void Update () {
		
		if(Time.time >= nextEnemyShot){
			Instantiate(stealthLazer,new Vector3(transform.position.x,transform.position.y - .5f,1),Quaternion.identity);
			nextEnemyShot = Time.time + efireRate;
		}
		Destroy(transform.gameObject, 7.5f);
		
	
	
	}//close update
	
	public void OnCollisionEnter(Collision collision){
			if(collision.gameObject.tag == "lower") Destroy(transform.gameObject);
			if(collision.gameObject.tag == "enemy"){
					Destroy(collision.gameObject);
					startExplossion();
			}
		}
		
		public virtual void startExplossion() {
		
			Instantiate (explossion, transform.position, transform.rotation);
			
			
		}
	
}//close monobehaviour
