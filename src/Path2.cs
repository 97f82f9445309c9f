/*
 * Moves the object along the iTween path "New Path 21" and destroys it after 12 seconds.
 */
using UnityEngine;

public class Path2 : MonoBehaviour {
  
	public Path2(){
		
		
	}
	
	void Start () {
	
	iTween.MoveTo( gameObject, iTween.Hash ("path", iTweenPath.GetPath ("New Path 21"), "Time", 40 ));
		
	}

	void Update () {
		transform.Rotate (0,0,0);
		Destroy(gameObject, 12);
	}
}
