/*
 * Drags the object on its local X and Z axes with the first touch, scaling the screen X delta by
 * speed and the Y delta by speedy.
 */
using UnityEngine;

public class touch_move : MonoBehaviour 
{
	public float speed = 1;

	public float speedy = 1;

	public virtual void Start () 
	{
	
	}
	
	 public virtual void Update()
	{

		if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Moved) {

	    

	    float pointerDeltaX = Input.touches[0].deltaPosition.x * speed * Time.deltaTime;
	    float pointerDeltay = Input.touches[0].deltaPosition.y * speedy * Time.deltaTime;
	    	// A frame whose X step falls outside -4 to 4 is skipped entirely, including its Z
	    	// step.
	    	if(!(pointerDeltaX > 4) & !(pointerDeltaX < -4))
	    {
	    	transform.Translate(new Vector3(pointerDeltaX,0,pointerDeltay));
	    }
	   
	    }
	}
}
