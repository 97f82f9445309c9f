using UnityEngine;

public class FollowTransform : MonoBehaviour {
	
	public Transform targetTransform; // Reference to transform that should be followed
	public bool faceForward; // Set to true if this object should face same forward direction as target
	
	private Transform thisTransform; // Reference to our own transform
	
	public virtual void Start() {
		// Store reference to our transform as this is faster than calling GameObject.transform
		// which internally calls GameObject.GetComponent<Transform>()
		thisTransform = transform;
	}
	
	public virtual void Update() {
		// Follows exactly, with no smoothing or offset. targetTransform must be assigned, or this
		// throws every frame.
		thisTransform.position = targetTransform.position;
		
		// Update facing direction if user wants it to
		if(faceForward)
			thisTransform.forward = targetTransform.forward;
	}
}
