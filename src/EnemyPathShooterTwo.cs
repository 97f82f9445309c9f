/*
 * Moves this enemy along the iTween path "New Path 41" for 40 seconds while firing downward every
 * efireRate seconds. Its collision handling removes itself or the other object by tag, then spawns
 * an explosion prefab.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyPathShooterTwo : MonoBehaviour {
	public float speed = 5;
	public Transform plan1_Lazer;
 	public float efireRate = 0.5f;
	public float nextEnemyShot = 0.1f;
 	public GameObject enemy;
	public float moveThreshold =0.5f;
	public GameObject explossion;
 	public void Start () 
	{
		transform.Rotate (180,90,90);
		iTween.MoveTo(this.gameObject, iTween.Hash("path",iTweenPath.GetPath("New Path 41"),"Time",40));
 	}

 	public void Update() {
		if (Time.time >= nextEnemyShot) 
    	{
			// With efireRate 0.5, Update spawns a lazer at y minus 0.5 and then waits until
			// Time.time passes the stored mark plus 0.5.
			Instantiate(plan1_Lazer, new Vector3(transform.position.x, transform.position.y-0.5f, 1), Quaternion.identity);
			nextEnemyShot = Time.time + efireRate;
		}

		Destroy (this.gameObject,15);
 	}
 	 public void OnCollisionEnter(Collision collision) {

    	// A "lower" hit removes the ship with no explosion.
    	if(collision.gameObject.tag == "lower")
			Destroy(this.gameObject);
    	if(collision.gameObject.tag == "enemy")
    	{
    		// The enemy-tagged object is removed, but this ship survives.
    		Destroy(collision.gameObject);
    		startExplossion();
    	}
    	if(collision.gameObject.tag == "Player")
    	{
    	Destroy(this.gameObject);
    		startExplossion();
    	}
	}

		public void startExplossion()
	{

		float ipx = transform.position.x , ipy = transform.position.y;
		Instantiate(explossion,transform.position,transform.rotation);

	}

	public void Main () {}
}
