using UnityEngine;

/// <summary>
/// Only draws a debug line from the player to this object each frame; moveSpeed, rotationSpeed and
/// speed are not read here.
/// </summary>
public class AI : MonoBehaviour {
	public Transform target; //the enemy's target
	public int moveSpeed;
	public int rotationSpeed;

	public Transform myTransform; //current transform data of this enemy
	public float speed = 15;

	void Awake() {
		myTransform = transform; //cache transform data for easy access/preformance
	}

	void Start() {
		// Needs an object tagged "Player" in the scene at Start, or go is null and the next line
		// throws.
		GameObject go = GameObject.FindGameObjectWithTag("Player");//target the player
		target = go.transform;
	}

	
	void Update() {
		Debug.DrawLine(target.position, myTransform.position, Color.yellow);
	}
}
