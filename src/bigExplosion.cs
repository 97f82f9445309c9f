/*
 * On start, plays the explosion clip when saved "ON" is 0 and stops audio when it is 1, then
 * destroys the object three seconds later.
 */
using UnityEngine;

public class bigExplosion : MonoBehaviour 
{

 	public AudioClip exp_sound;

	public virtual void Start () 
	{
		

		if(PlayerPrefs.GetInt("ON")==0) 
		{
				audio.PlayOneShot(exp_sound);
		
		}

				else if(PlayerPrefs.GetInt("ON")==1)

				{
					audio.Stop();				
				}
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		Destroy(gameObject,3);
	}
}
