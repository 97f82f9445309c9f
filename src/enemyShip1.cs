/*
 * Enemy ship that descends along its tilted local y axis, fires a laser prefab 0.7 above itself on
 * a timer, and drops a coin prefab when hit by a "lazer"-tagged object. In the scene named
 * "Level2" it swaps to newTexture at start. It is destroyed on hitting a "lower", "Left" or
 * "Right" object, or about 10 s after its first frame.
 */
using UnityEngine;


	[System.Serializable]
	public class enemyShip1: MonoBehaviour {

		public float speed = 5;
		public GameObject collissionWith;

		public Transform enemy_Lazer;
	
		public float efireRate = 0.5F;
		public float nextEnemyShot = 0.1F;
		public GameObject enemy;

		public float moveThreshold;

		public Texture2D newTexture;
		
		public Transform throw_Coins;
	

	
		void Start ()
		{
			if(Application.loadedLevelName == "Level2")
				gameObject.renderer.material.mainTexture = newTexture;
			// The 30° world z tilt makes the local downward translation diagonal.
			transform.Rotate(0,Time.deltaTime,30,Space.World);
		
		}
		void Update () 
		{
			// A negative local y step means the ship moves down its tilted axis.
			float y = speed*Time.deltaTime*-1;
			
			transform.Translate(new Vector3(0,y,0));

			if(Time.time>=nextEnemyShot)
			{

				// The laser spawns 0.7 above the ship, at z = 1.
				Instantiate(enemy_Lazer,new Vector3(transform.position.x,transform.position.y+.7f,1),Quaternion.identity);
				
				nextEnemyShot =	Time.time + efireRate;
			}
			// This is queued every frame, and the earliest pending call removes the ship about 10
			// s after its first frame.
			Destroy(gameObject,10);	
			
				
		}
		
		void OnCollisionEnter(Collision collision)
		{

			
			if(collision.gameObject.tag == "lower")
				Destroy(gameObject);
			if(collision.gameObject.tag == "Left")
				Destroy(gameObject);
			if(collision.gameObject.tag == "Right")
				Destroy(gameObject);
			// A laser hit only spawns coins; the ship is not destroyed here.
			if(collision.gameObject.tag == "lazer")
				coins();
		}


		/// <summary>
		/// The coins spawn at the ship's position and rotation.
		/// </summary>
		public void coins()
		{
			float x = transform.position.x;
			float y = transform.position.y;
			Instantiate(throw_Coins, transform.position, transform.rotation);
		}

		void Main()
		{
		
		}
	}
