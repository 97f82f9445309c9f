/*
 * Runs a boss guard. Every fireRate seconds it fires a pair of lasers just below itself, and it
 * dies on hits. A "lazer" adds 1 to count and a "booster" adds 3. Reaching 12 destroys the guard
 * with an explosion and 500 points. The guard also disappears when the shared
 * Enemy_Health5.curHealth drops below zero.
 */
using UnityEngine;

[System.Serializable]
public class bossGaurd : MonoBehaviour
{
	public float speed = 5.0f;
	public Transform centerLazer;
	public Transform centerLazer1;
	public float fireRate = 0.5f;
	/// <summary>
	/// The first volley can fire 0.1 seconds into the game.
	/// </summary>
	public float nextShot=.1f;
	public GameObject enemy;
	public float moveThreshold;
	public int count;
	public GameObject explossion;
	public bool hit = true;
	
	public virtual void Start()
	{
		
		bool hit = false;
		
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
			
			
			
			
			// count is checked before it is raised, so the 13th laser hit is the one that kills:
			// hits 1 to 12 raise count from 0 to 12, and the 13th finds 12.
			if(count >=12)
			{
				hit = true;
				count=0;
				
				Destroy(gameObject);
				Destroy(collision.gameObject);
				startexplosion();
				Score.score += 500;
			}
			
			count++;
			
		}
		
		if (collision.gameObject.tag == "booster") 
		{
			
			// A booster adds its 3 before the check, so four boosters kill a fresh guard (3, 6, 9,
			// 12).
			count=count+3;
			if(count >=12)
			{
				hit = true;
				count=0;
				Destroy(gameObject);
				startexplosion();
				
				Score.score += 500;
				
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
