/*
 * Fires a pair of boss projectiles on a timer and jolts the object up and down when a
 * "lazer"-tagged body hits it. Update spawns both shots whenever Time.time reaches nextEnemyShot,
 * then sets that time 0.5 seconds ahead, so the first pair comes at 0.1 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Boss2Gun : MonoBehaviour {
	
	public float speed;
	public Transform boss2Lazer;
	public Transform boss2Lazer1;
	public Transform boss2Lazer2;
	public float efireRate;
	public float nextEnemyShot;
	public GameObject enemy;
	public float moveThreshold;
	
	public Boss2Gun() {
		speed = 5.0f;
		efireRate = 0.5f;
		nextEnemyShot = 0.1f;
	}
	
	public virtual void Start() {
		transform.Rotate(-90.0f, 180, 0);
	}
	
	public virtual void Update() {
		if(Time.time >= nextEnemyShot) {
			// Spawn points are world positions taken from the current position, with z pinned to
			// 1: one 1.5 below, the other 0.7 to the right.
			Instantiate(this.boss2Lazer, new Vector3(transform.position.x, transform.position.y - 1.5f, 1.00f), Quaternion.identity);
			nextEnemyShot = Time.time + efireRate;
			Instantiate(this.boss2Lazer1, new Vector3(transform.position.x + 0.7f, transform.position.y, 1.00f), Quaternion.identity);
			nextEnemyShot = Time.time + efireRate;
		}
	}
	
	/// <summary>
	/// Unity runs this as a coroutine: y steps of +0.25, -0.25, -0.25 and +0.25 at 0.16-second gaps
	/// sum to zero, so y 2 goes to 2.25, 2, 1.75 and back to 2.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag == "lazer") {
			Vector3 firstPos = transform.position;
			firstPos.y = transform.position.y + 0.25f;
			transform.position = firstPos;
			yield return new WaitForSeconds(0.16f);
			Vector3 secondPos = transform.position;
			secondPos.y = transform.position.y - 0.25f;
			transform.position = secondPos;
			yield return new WaitForSeconds(0.16f);
			Vector3 thirdPos = transform.position;
			thirdPos.y = transform.position.y - 0.25f;
			transform.position = thirdPos;
			yield return new WaitForSeconds(0.16f);
			Vector3 fourthPos = transform.position;
			fourthPos.y = transform.position.y + 0.25f;
			transform.position = fourthPos;
		}
	}
	
	public virtual void Main() {
	}
}
