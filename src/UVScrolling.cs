/*
 * Scrolls the main texture offset by elapsed time times scrollSpeed, along Y when isVertical is
 * true and along X otherwise.
 */
using UnityEngine;

public class UVScrolling : MonoBehaviour 
{

	 public bool isVertical= true;

	public float scrollSpeed= 1;

	public virtual void Start () 
	{
	}

	public virtual void Update () 
	{
		 float scroll = Time.time * scrollSpeed;
	        if (isVertical) {
		    	renderer.material.mainTextureOffset = new Vector2(0, scroll);
	 }
else {
			renderer.material.mainTextureOffset = new Vector2(scroll, 0);
		}
	}
}
