/*
 * Moves an enemy shot down its local y axis at speed units per second. It is removed after 12
 * seconds, or when it touches the player or a screen edge.
 */
using UnityEngine;

[System.Serializable]
public class Jet1_Lazer : MonoBehaviour
{
	public float speed;
	
	public Jet1_Lazer()
	{
		speed = 3.0f;
	}
	
	/// <summary>
	/// Speed starts at 3. Level2 and Level4 raise it to 4, and Level5 raises it to 5.
	/// </summary>
	public virtual void Start ()
	{
		if((Application.loadedLevelName == "Level2")) speed += 1;
		if((Application.loadedLevelName == "Level4")) speed += 1;
		if((Application.loadedLevelName == "Level5")) speed += 2;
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
