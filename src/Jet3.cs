/*
 * Moves an enemy jet along its local z axis at 2 units per second and drops one shot 1 unit below
 * it every 2.5 seconds, starting at 0.1 seconds. It destroys itself on touching anything tagged
 * "Player", "lower", "Left" or "Right".
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class Jet3 : MonoBehaviour {
	
	public float speed;
	public Transform jet1_Lazer;
	public float efireRate;
	public float nextEnemyShot;
	public GameObject enemy;
	public float moveThreshold;
	public Texture2D newTexture;
	
	public Jet3() {
		speed = 2.0f;
		efireRate = 2.5f;
		nextEnemyShot = 0.1f;
	}
	
	public virtual void Start() {
		transform.Rotate(-90.0f, 180, 0);
	}
	
	public virtual void Update() {
		// The value is negated and scaled by frame time, so the jet travels toward local negative
		// z at a rate that does not depend on frame rate.
		float movement = speed * Time.deltaTime * (-1);
		transform.Translate(new Vector3(0, 0, movement));
		if(Time.time >= nextEnemyShot) {
			Instantiate(this.jet1_Lazer, new Vector3(transform.position.x, transform.position.y - 1, 1.00f), Quaternion.identity);
			nextEnemyShot = Time.time + efireRate;
		}
	}
	
	public virtual void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag == "Player") {
			GameObject.Destroy(this.gameObject);
		}
		if(collision.gameObject.tag == "lower") {
			GameObject.Destroy(this.gameObject);
		}
		if(collision.gameObject.tag == "Left") {
			GameObject.Destroy(this.gameObject);
		}
		if(collision.gameObject.tag == "Right") {
			GameObject.Destroy(this.gameObject);
		}
	}
	
	public virtual void Main() {
	}
}
