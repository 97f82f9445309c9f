/*
 * Drives one enemy jet. Each frame it moves down its local y axis, fires a jet1_Lazer prefab when
 * Time.time passes nextEnemyShot, and caps its life at 15 seconds. Screen-edge tags remove it, and
 * a player laser removes both objects and adds 50 to the shared Score.score.
 */
using UnityEngine;

[System.Serializable]
public class EnemyJet : MonoBehaviour
{
	public float speed;
	public Transform jet1_Lazer;
	public float efireRate;
	public float nextEnemyShot;
	public GameObject enemy;
	public float moveThreshold;
	public Texture2D newTexture;
	public int count;
	public GameObject explossion;
	public bool hit;

	public EnemyJet()
	{
		speed = 2.0f;
		efireRate = 2.5f;
		nextEnemyShot = 0.1f;
		hit = true;
	}
	
	/// <summary>
	/// Level-specific tuning runs once: Level2 gives speed 3 and a 2.2 s fire interval, Level4
	/// gives a 1.8 s interval.
	/// </summary>
	public virtual void Start ()
	{
		if((Application.loadedLevelName == "Level2")){
		gameObject.renderer.material.mainTexture = newTexture;
		speed += 1;
		efireRate -= 0.3f;
		}
		if((Application.loadedLevelName == "Level4")) efireRate -= 0.7f;
	}
	
	public virtual void Update ()
	{
		var moveDist = speed * Time.deltaTime * -1;
		transform.Translate(new Vector3(0, moveDist, 0));
		// Firing works as a timestamp gate. With efireRate 2.5 and a shot at t=10, the next shot
		// comes on the first frame at or after t=12.5.
		if((Time.time < nextEnemyShot)){
		}else{
			Instantiate(jet1_Lazer, new Vector3(transform.position.x, (transform.position.y - 1), 1), Quaternion.identity);
			nextEnemyShot = (Time.time + efireRate);
		}
		Destroy(gameObject, 15);
	}	
	
	public virtual void OnCollisionEnter ( Collision collision  )
	{
		if((collision.gameObject.tag == "lower")) Destroy(gameObject);
		if((collision.gameObject.tag == "Left")) Destroy(gameObject);
		if((collision.gameObject.tag == "Right")) Destroy(gameObject);
		if((collision.gameObject.tag == "lazer")){
		Destroy(gameObject);
		Destroy(collision.gameObject);
		Score.score += 50;
		}
	}

	public virtual void startexplosion ()
	{
		Instantiate(explossion, transform.position, transform.rotation);
	}
}
