/*
 * Enemy plane that tilts once when spawned, fires a laser prefab below itself on a timer, and
 * destroys any "enemy"-tagged object it touches while spawning an explosion. Its lifetime is
 * capped by delayed Destroy calls in both Start and Update.
 */
using UnityEngine;


	[System.Serializable]
	public class DiagonalEnemyPlane: MonoBehaviour {

		public float speed = 5;

		public Transform plan1_Lazer;
	
		public float efireRate = 0.5F;

		public float nextEnemyShot = 0.1F;
		public GameObject enemy;


		public float moveThreshold;

		public GameObject explossion;

		void Start()
		{

			// A fixed world-space tilt that is applied once, not every frame.
			transform.Rotate(-80,-110,-50,Space.World);
			Object.Destroy(gameObject,15);	
		}
		void Update()
		{

			if(Time.time>=nextEnemyShot)
			{
				// The shot spawns 0.5 units below the plane, at z = 1.
				Instantiate(plan1_Lazer,new Vector3(transform.position.x,transform.position.y-.5f,1),Quaternion.identity);
				
				// With efireRate 0.5, a shot at t = 3.0 s allows the next one at t ≥ 3.5 s.
				nextEnemyShot =	Time.time + efireRate;
			}
			// This is queued again every frame and the earliest pending call fires, so the plane
			// goes about 10 s after its first frame, before the 15 s set in Start.
			Object.Destroy(gameObject,10);	

			
				
		}
		
		void OnCollisionEnter(Collision collision)
		{	


			if(collision.gameObject.tag == "lower")
				Destroy(gameObject);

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
