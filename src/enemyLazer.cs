/*
 * Moves an enemy shot down its local y axis at 15 units per second. It is removed after 12
 * seconds, or when it hits the player or a screen edge.
 */
using UnityEngine;

[System.Serializable]
public class enemyLazer : MonoBehaviour
{
	public float speed;
	public Transform target;
	public Transform myTransform;

	public enemyLazer()
	{
		speed = 15.0f;
	}

	public virtual void Awake ()
	{
	}
	/// <summary>
	/// Only in Level1 the shot is tilted 30 degrees about world z, so its downward travel runs at
	/// an angle.
	/// </summary>
	public virtual void Start ()
	{
		if((Application.loadedLevelName == "Level1")){
		transform.Rotate(0, Time.deltaTime, -30f, Space.World);
		}
	}
	
	public virtual void Update ()
	{
		var moveDist = speed * Time.deltaTime * -1;
		transform.Translate(new Vector3(0, moveDist, 0));
		Destroy(gameObject, 12);
	}	
	
	public virtual void OnCollisionEnter ( Collision collision  )
	{
		if((collision.gameObject.tag == "Player")) Destroy(gameObject);
		if((collision.gameObject.tag == "lower")) Destroy(gameObject);
		if((collision.gameObject.tag == "Left")) Destroy(gameObject);
		if((collision.gameObject.tag == "Right")) Destroy(gameObject);
	}
}
