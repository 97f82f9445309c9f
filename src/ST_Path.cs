/*
 * Sends the object along the iTween path "New Path 51" with a time of 27 seconds. It turns about
 * world Z by -0.4 degrees each frame and is destroyed 9 seconds after the first frame.
 */
using UnityEngine;

[System.Serializable]
public class ST_Path : MonoBehaviour
{
	public virtual void Start()
	{
		
		iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("New Path 51"),"Time", 27 ));
	}
	

	public virtual void Update ()
	{
		transform.Rotate(0,0,-0.4f,Space.World);
		Destroy(gameObject,9);
		
		
	}
	
	public virtual void Main()
	{
	}
}
