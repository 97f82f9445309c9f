using UnityEngine;

public class rotor : MonoBehaviour 
{

	public GameObject ChildObject;


	public virtual void Start () 
	{

	}
	
	// Update is called once per frame
	public virtual void Update () 
	{

		// Turns a fixed 40 degrees per frame about Z, so the spin speed follows the frame rate.
		transform.Rotate(0, 0, 40);
		 
	}
}
