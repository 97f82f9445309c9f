/*
 * Spawns the boss's three-way volley of projectiles and, once callFire has been invoked, repeats
 * that volley on a fixed timer; Start and Update do nothing here.
 */
using UnityEngine;

[System.Serializable]
public class Boss5 : MonoBehaviour
{
	public float speed = 5.0f;
	public Transform boss3Lazer;
	public Transform boss3Lazer1;
	public Transform boss3Lazer2;
	public float fireRate = 0.5f;
	public float nextEnemyShot = 0.1f;
	public GameObject enemy;
	public float moveThreshold;
	
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  Createfire ()
	{
		// Every shot appears at z = 1, whatever the boss's depth: one 0.8 below centre, then one
		// 0.7 to the right and one 0.7 to the left, both 0.2 above centre.
		Instantiate(this.boss3Lazer, new Vector3(transform.position.x, transform.position.y - 0.8f, 1), Quaternion.identity);
		nextEnemyShot = Time.time + fireRate;
		Instantiate(this.boss3Lazer1, new Vector3(transform.position.x + 0.7f, transform.position.y + 0.2f, 1), Quaternion.identity);
		nextEnemyShot = Time.time + fireRate;
		Instantiate(this.boss3Lazer2, new Vector3(transform.position.x - 0.7f, transform.position.y + 0.2f, 1), Quaternion.identity);
		nextEnemyShot = Time.time + fireRate;
	}
	
	public virtual void  callFire ()
	{
		// The first volley comes 0.1 s after this call, then one every 1.5 s.
		InvokeRepeating("Createfire", 0.1f, 1.5f);
	}
	
	public virtual void  Main ()
	{
	}
}
