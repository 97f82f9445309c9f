/*
 * Enemy plane that follows the iTween path "New Path 31" over 40 s and fires a laser prefab below
 * itself on a timer. It destroys "enemy"-tagged objects it touches and spawns an explosion where
 * it is.
 */
using UnityEngine;


	[System.Serializable]
	public class PathEnemyPlane: MonoBehaviour 
	{     

		public float speed = 5;

		public Transform plan1_Lazer;
	
		public float efireRate = 0.5F;

		public float nextEnemyShot = 0.1F;
		public GameObject enemy;


		public float moveThreshold;

		public GameObject explossion;

		void Start()
		{

			transform.Rotate(-90,180,0,Space.World);
			// The path motion starts once here, and from then on iTween moves the plane rather
			// than Update.
			iTween.MoveTo(this.gameObject,iTween.Hash("path",iTweenPath.GetPath ("New Path 31"),"Time",40));

		}
		void Update () 
		{
			//fire a shoot at the enemy
			
			if(Time.time>=nextEnemyShot)
			{
				// The shot spawns 0.5 below the plane, at z = 1.2.
				Instantiate(plan1_Lazer,new Vector3(transform.position.x,transform.position.y-.5f,1.2f),Quaternion.identity);
				
				// This sets the next allowed shot time; at 0.5 s that is two shots per second.
				nextEnemyShot =	Time.time + efireRate;
			}
			// This is queued again every frame and the earliest pending call fires, so the plane
			// lives about 25 s from its first frame, ending before the 40 s path finishes.
			Destroy(gameObject,25);	
			
				
		}
		
		void OnCollisionEnter(Collision collision)
		{
			
			if(collision.gameObject.tag == "lower")
				Destroy(gameObject);
			
			// The plane itself survives this contact; only the other object is destroyed.
			if(collision.gameObject.tag == "enemy")
			{
				Destroy(collision.gameObject);
				startExplossion();
			}
		}

		public void startExplossion()
		{
			float x = transform.position.x;
			float y = transform.position.y;
			Instantiate(explossion, transform.position, transform.rotation);
		}
		void Main()
		{
			
		}
	}
