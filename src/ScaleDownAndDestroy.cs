/*
 * Moves the object down at speed units per second, pins its scale to a fixed size every frame, and
 * destroys it after 5 seconds.
 */
using UnityEngine;

[System.Serializable]
public class ScaleDownAndDestroy : MonoBehaviour
{
	public float speed = 2.0f;
	
	public virtual void Start()
	{
		
	}
	
	
	public virtual void Update ()
	{
		float moveDist = speed * Time.deltaTime * -1;
		transform.Translate(new Vector3(0,moveDist,0));
		
		
		transform.localScale = new Vector3(0.05118022f, 0.05118022f, 0.05118022f);
		Destroy(gameObject,5);
	}
	
	public virtual void Main()
	{
	}
}
