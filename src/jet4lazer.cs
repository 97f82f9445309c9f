/*
 * Laser tilted 15° about world z that travels down its local y axis. It is destroyed on hitting
 * the player or a "lower", "Left" or "Right" object, or about 12 s after its first frame.
 */
using UnityEngine;

[System.Serializable]
	public class jet4lazer : MonoBehaviour 
	{
		
		/// <summary>
		/// Because speed is an int, only whole-unit speeds can be set.
		/// </summary>
		public int speed = 5;
		
	
		void Start () 
		{
			transform.Rotate(0,0,15,Space.World);
		}
		void Update () 
		{
			transform.Translate(new Vector3(0,speed*Time.deltaTime*-1,0));

			// The earliest pending delayed Destroy wins, about 12 s after the first frame.
			Destroy(gameObject,12);
				
		}
		
		void OnCollisionEnter(Collision collision)
		{
			// This logs on every collision, whatever the tag.
			Debug.Log("lower");
			if(collision.gameObject.tag == "Player")
				Destroy(gameObject);

			if(collision.gameObject.tag == "lower")
				Destroy(gameObject);
			if(collision.gameObject.tag == "Left")
				Destroy(gameObject);
			if(collision.gameObject.tag == "Right")
				Destroy(gameObject);
		}
		
		void Main()
		{
		
		}
	}
