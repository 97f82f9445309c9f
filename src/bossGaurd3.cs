/*
 * Runs the boss guard that is paired with a "boss5" boss. It fires like bossGaurd but needs count
 * 24 to die. When it dies, it plays "boss5move" on the object tagged "boss5" and sends "callFire"
 * to the object named "boss5".
 */
using UnityEngine;

[System.Serializable]
public class bossGaurd3 : MonoBehaviour
{
	public float speed = 5.0f;
	public Transform centerLazer;
	public Transform centerLazer1;
	public float fireRate = 0.5f;
	public float nextShot=.1f;
	public GameObject enemy;
	public float moveThreshold;
	public bool hit = true;
	public int count;
	public GameObject explossion; 
	public GameObject gm;
	

	public virtual void Start()
	{

		bool hit = false;

		// Sets the guard's facing, and the reference to the tagged boss is cached for use when the
		// guard dies.
		transform.Rotate(317,90,90,Space.World);
		
		gm = GameObject.FindWithTag ("boss5");

	}

	
	public virtual void Update ()
	{
		
		if (Time.time >= nextShot)
		{  
			
			Instantiate(centerLazer,new Vector3(transform.position.x - 0.35f ,transform.position.y-0.8f,1),Quaternion.identity);
			nextShot =  Time.time + fireRate;
			
			Instantiate(centerLazer1,new Vector3(transform.position.x-0.06f ,transform.position.y-0.8f,1),Quaternion.identity);
			nextShot =  Time.time + fireRate;
			
		}
		
		float curHealth = Enemy_Health5.curHealth;
		
		if(curHealth < 0)
		{
			
			Destroy(gameObject);
		}
		
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{


		if (collision.gameObject.tag == "lower") 
		{
			
		
			 Destroy(gameObject);
			
		}

		if (collision.gameObject.tag == "lazer") 
		{	
	

				// The laser count is checked before it is raised, so the 25th laser hit kills.
				if(count >=24)
				{
					hit = true;
					count=0;

					Destroy(gameObject);
					Destroy(collision.gameObject);
					startexplosion();
					gm.animation.Play("boss5move");
					
					Score.score += 500;
					// This lookup is by name, while gm was found by tag, so the two may be
					// different objects.
					GameObject.Find("boss5").SendMessage("callFire");
					Debug.Log("firrrreeeee");
				}
				
				count++;
			Debug.Log("enemyCounter"+count);
				}
				
			
		if (collision.gameObject.tag == "booster") 
		{
			
				// A booster adds 3 before the check. Eight boosters reach 24, and so does 21 from
				// lasers plus one booster.
				count=count+3;

				Debug.Log("count"+count);
			
			if(count >=24)
			{
				hit = true;
				count=0;
				Destroy(gameObject);
				startexplosion();
				gm.animation.Play("boss5move");
				Score.score += 500;
				GameObject.Find("boss5").SendMessage("callFire");
				
			}
			
		}
		
	}
	
	public virtual void startexplosion()
	{
		float x = transform.position.x;
		float y = transform.position.y;
		Instantiate(explossion, transform.position,transform.rotation);
		
		
	}
	
	public virtual void Main()
	{
	}
}
