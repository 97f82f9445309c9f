/*
 * Aims an enemy laser at the player's position taken once at Start and moves straight toward that
 * fixed point. It removes itself after 1.3 seconds or when it hits the player or a boundary.
 */
using UnityEngine;

public class ejet_Lazer : MonoBehaviour {

	public float speed = 1;
	public GameObject target;
	public Vector3 pos;
	public Transform boss2Lazer;

	// Use this for initialization
	void Start () {
	
		target = GameObject.FindGameObjectWithTag ("Player");
		 pos = target.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// The step is speed units per frame, not per second, and MoveTowards stops at pos rather
		// than passing it.
		transform.position = Vector3.MoveTowards (transform.position, pos, speed);
		Destroy (gameObject, 1.3f);
	}
	
	void  OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.tag == "Player") Destroy(gameObject);
		if(collision.gameObject.tag == "lower") Destroy(gameObject);
		if(collision.gameObject.tag == "Left") Destroy(gameObject);
		if(collision.gameObject.tag == "Right") Destroy(gameObject);
	}
}
