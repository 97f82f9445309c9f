/*
 * Moves this object along the iTween path "New Path 2" and, from its first frame on, requests its
 * destruction after a 12-second delay.
 */
using UnityEngine;

[System.Serializable]
public class path1 : MonoBehaviour {
	
	public path1() {
	}
	
	public virtual void Start() {
		iTween.MoveTo(this.gameObject, iTween.Hash("path", iTweenPath.GetPath("New Path 2"), "Time", 40));
	}
	
	public virtual void Update() {
		transform.Rotate(0, 0, 0);
		GameObject.Destroy(this.gameObject, 12);
	}
	
	public virtual void Main() {
	}
}
