/*
 * Sends the object along the iTween path "New Path 1" over 50 seconds, spins it, and removes it
 * after 20 seconds.
 */
using UnityEngine;

[System.Serializable]
public class PathMover : MonoBehaviour
{
	public PathMover()
	{
	}

	public virtual void Start ()
	{
		iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("New Path 1"), "Time", 50));
	}
	
	public virtual void Update ()
	{
		transform.Rotate(0, 0, -0.25f, Space.World);
		Destroy(gameObject, 20);
	}
}
