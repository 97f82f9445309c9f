/*
 * Moves the object down its local Y axis at speed units per second, and destroys it after twelve
 * seconds or on hitting an object tagged "lower" or "Player".
 */
using UnityEngine;

public class ThrowBoost : MonoBehaviour 
{
	public float speed = 2f;

	public virtual void Start () 
	{
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		transform.Translate(new Vector3(0,speed*Time.deltaTime*-1,0));
		Destroy(gameObject, 12);
	}

	 public virtual void OnCollisionEnter(Collision collision)

	{
			if (collision.gameObject.tag=="lower")
				Destroy(gameObject);
			if (collision.gameObject.tag=="Player")
				Destroy(gameObject);
	}
}
