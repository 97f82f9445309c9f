/*
 * Same as ST_Path, but it follows "New Path 52" and turns the other way, +0.4 degrees per frame
 * about world Z.
 */
using UnityEngine;

[System.Serializable]
public class ST_Path1 : MonoBehaviour
{
	public virtual void Start()
	{
		
		iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("New Path 52"),"Time", 27 ));
	}
	
	
	public virtual void Update ()
	{
		transform.Rotate(0,0,0.4f,Space.World);
		Destroy(gameObject,9);
		
		
	}
	
	public virtual void Main()
	{
	}
}
