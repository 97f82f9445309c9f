/*
 * Tilts the shot 40 degrees about world z, then moves it along its local -y axis. It logs every
 * collision and removes itself after 12 seconds, or when it reaches the player or a screen edge.
 */
using UnityEngine;

[System.Serializable]
public class jetLazer : MonoBehaviour
{
	public float speed;
	public jetLazer()
	{
		speed = 15.0f;
	}
	public virtual void Start ()
	{
		transform.Rotate(0, 0.0f, 40.0f, Space.World);
	}
	
	public virtual void Update ()
	{
		var moveDist = speed * Time.deltaTime * -1;
		transform.Translate(new Vector3(0, moveDist, 0));
		Destroy(gameObject, 12);
	}	
	
	public virtual void OnCollisionEnter ( Collision collision  )
	{
		Debug.Log("lower");
		if((collision.gameObject.tag == "Player")) Destroy(gameObject);
		if((collision.gameObject.tag == "lower")) Destroy(gameObject);
		if((collision.gameObject.tag == "Left")) Destroy(gameObject);
		if((collision.gameObject.tag == "Right")) Destroy(gameObject);
	}
}
