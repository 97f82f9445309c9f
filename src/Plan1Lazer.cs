/*
 * Enemy laser that moves down and removes itself after 6 seconds, on touching the player or a
 * boundary, or once any enemy's static health is below zero.
 */
using UnityEngine;

public class Plan1Lazer : MonoBehaviour {

	public float speed;

	public Plan1Lazer(){
		
		speed=5;
		
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		transform.Translate(new Vector3(0,((speed)*Time.deltaTime)*-1,0 ));
		
		Destroy(gameObject,6);
		
		float e1health=Enemy_Health1.curHealth;
		float e2health=Enemy_Health2.curHealth;
		float e3health=Enemy_Health3.curHealth;
		float e4health=Enemy_Health4.curHealth;
		float e5health=Enemy_Health5.curHealth;
		// Strictly below zero: Enemy_Health2 falling to exactly 0 after fifty laser hits does not
		// clear these shots, while -4 after thirteen booster hits does.
		if(e1health<0 || e2health<0|| e3health<0|| e4health<0|| e5health<0){
			
			Destroy(gameObject);
		}
		
	}

	void OnCollisionEnter ( Collision collision) {
		Debug.Log ("lower");
		if (collision.gameObject.tag == "Player") {
			Destroy(gameObject);
			
		} 

		if (collision.gameObject.tag == "lower") {

			Destroy(gameObject);

		} 

		if (collision.gameObject.tag == "Left") {
			
			Destroy(gameObject);
			
		} 

		if (collision.gameObject.tag == "Right") {
			
			Destroy(gameObject);
			
		} 
		
	}
}
