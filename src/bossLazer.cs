/*
 * Moves a boss laser down its local Y axis at speed units per second and removes it after 10
 * seconds. It is also removed when it touches the bottom, left or right bounds or the player, or
 * when any of the five enemy health values drops below zero.
 */
using UnityEngine;

public class bossLazer : MonoBehaviour {

	 public float speed = 15;
	
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
		float moveSpeed = speed * Time.deltaTime * -1;
		transform.Translate (new Vector3 (0,moveSpeed,0));
		Destroy (gameObject,10);
		
		// The health values are statics, so every boss laser in flight reads them and clears
		// itself once a boss's health has gone below zero.
		float health1 = Enemy_Health1.curHealth;
		float health2 = Enemy_Health2.curHealth;
		float health3 = Enemy_Health3.curHealth;
		float health4 = Enemy_Health4.curHealth;
		float health5 = Enemy_Health5.curHealth;
		
		if(health1 < 0 || health2 < 0 || health3 < 0 || health4 < 0 || health5 < 0)
		Destroy(gameObject);
	}
	
		
	void OnCollisionEnter(Collision collision)
	{
	Debug.Log("lower");
		if(collision.gameObject.tag == "lower") Destroy(gameObject);
		
		if(collision.gameObject.tag == "Left") Destroy(gameObject);
		
		if(collision.gameObject.tag == "Right") Destroy(gameObject);
		
		 if(collision.gameObject.tag == "Player") Destroy(gameObject);
		}
}
