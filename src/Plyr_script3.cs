/*
 * Player controller that moves horizontally within roughly x ∈ [-4, 4], fires a laser on the
 * "Fire" axis with a cooldown, and spends stored boosts when the boost GUI texture is touched. The
 * boost count lives in the static fire_boost and is persisted under PlayerPrefs "Boost": Update
 * reloads it at the start of each frame and writes it back at the end. A countdown timer spawns
 * the boss once at zero and cancels the repeating spawners that Main registers with
 * InvokeRepeating. CreateDelay toggles check so the two enemy-ship spawners skip whole stretches
 * of ticks.
 */
using UnityEngine;


[RequireComponent(typeof(AudioSource))]
[System.Serializable]
public class Plyr_script3 : MonoBehaviour
{
	public float speed = 0.01F;
	public GameObject collissionWith;
	
	public Transform lazer_Pref;
	public Transform lazer_Pref1;
	
	public Transform Dlazer;
	public Transform Dlazer1;
	
	public float fireRate = 0.5F;
	/// <summary>
	/// This holds the earliest Time.time at which the next shot may fire.
	/// </summary>
	public float nextShot = 0.0F;
	
	public AudioClip bg; 

	public float moveThreshold;
	
	public Transform booster;
	
	public GUITexture boost;//right boost checker
	
	private float movex;
	
	private float iPx;//first positing
	
	public GameObject enemyShip;
	public GameObject enemyShip1;
	public GameObject Jet1;
	public GameObject bossEnemy;
	public GameObject tweenPlan;
	public GameObject tweenPlan1;
	/// <summary>
	/// Seconds until the boss appears; Update counts it down.
	/// </summary>
	public float timer = 30;
	public bool timeOut;
	public GUIStyle text;
	[HideInInspector]
	public static int fire_boost = 3;
	public AudioClip bonus_music;
	
	public Transform throw_boost;
	public GUIText fire;	// dispay text of number of boosts
	public GameObject explossion;
	private float x;
	private float y;
	private Vector2 resolution;
	public bool check;
	/// <summary>
	/// This counts CreateDelay calls while spawning is paused; being static, it is shared by every
	/// instance.
	/// </summary>
	public static int COUNTER;
	public AudioClip  mission_Music;
	void Start()
	{
		//initiliasing
		PlayerPrefs.GetInt("fire");
		check =true;
		resolution = new Vector2(Screen.width,Screen.height);
		// These are ratios of the screen to a 1366×768 reference, e.g. 0.5 on a screen 683 pixels
		// wide.
		x = Screen.width /1366f;
		y = Screen.height /768f;
		//audio
		if(PlayerPrefs.GetInt("ON")==0)
			audio.Play();
		else if(PlayerPrefs.GetInt("ON")==1)
			audio.Stop();
		// This guarantees at least 2 boosts: a stored 0 or 1, or a missing key read as 0, becomes
		// 2, while higher counts are kept.
		if(PlayerPrefs.GetInt("Boost")<2)
		{
			PlayerPrefs.SetInt("Boost",2);
		}
	}


	public void CreatePlan()
	{
		float x = 2;
		var y = 5f;
		Instantiate(tweenPlan, new Vector3(x,y ,1.5f), Quaternion.identity);

	}
	public void CreatePlan1()
	{
		float x = -2;
		var y = 3;
		Instantiate(tweenPlan1,new Vector3(x,y,1),Quaternion.identity);
		
	}
	public void CreatebossEnemy()
	{
		//throw the enemy real time
		float x= Random.Range(2.5f,3f);
		float y = Random.Range(5f,-1f);
		Instantiate(bossEnemy, new Vector3(x,y ,1), Quaternion.identity);
		
	}
	public void CreateEnemyShip()
	{
		//throw the enemy real time
		int x=3,y=4;
		// Ships spawn only while check is true, which CreateDelay toggles.
		if(check==true) 
			Instantiate(enemyShip,new Vector3(x,y,1),Quaternion.identity);
		
	}
	
	public void CreateEnemyShip1()
	{
		//throw the enemy real time
		int x=-3,y=4;
		if(check==true)
			Instantiate(enemyShip1,new Vector3(x,y,1),Quaternion.identity);
	}
	
	
	/// <summary>
	/// Starting with COUNTER at 0, the first call clears check. The next calls raise COUNTER to 7,
	/// and the call that sees 7 sets check true again. So spawning pauses for 8 calls (about 21.6 s
	/// at the 2.7 s rate in Main) and resumes for one. The reset leaves COUNTER at 1 after its
	/// increment, so later pauses last 7 calls.
	/// </summary>
	public void CreateDelay()
	{
		if (check == true)
		{

			check = false;

		}
		else
		{
			if (COUNTER >= 7)
			{
				check = true;
				COUNTER = 0;
			}
			COUNTER++;
		}
	}
	
	
	public void CreateJet1()
	{
		// Jets spawn at a random x between -3 and 3, at y = 5.2.
		float x= Random.Range(3f,-3f);
		
		float y = 5.2f;
		
		Instantiate(Jet1,new Vector3(x,y,1),Quaternion.identity);
		
	}
	
	
	void Update()
	{
		// This reloads the count from PlayerPrefs every frame, so the stored value is what counts;
		// the touch handler below writes it back.
		fire_boost = PlayerPrefs.GetInt("Boost");
		Debug.Log("POWR" + fire_boost);
		fire.text  = ("" + fire_boost);
		// The timer runs only while positive, so timeOut is set once when it crosses zero and the
		// boss spawns once (after 30 s by default).
		if(timer > 0)
		{
			timer -= Time.deltaTime;
			
			if(timer <= 0)
				timeOut = true;
		}
		
		if(timeOut)
		{
			//throw the boss
			CreatebossEnemy()	;
			//makes the bool as false
			timeOut =false;
			// These stop the repeating spawners from Main, so no new regular enemies appear after
			// the boss.
			CancelInvoke("CreateEnemyShip");
			CancelInvoke("CreateEnemyShip1");
			CancelInvoke("CreateJet1");
			CancelInvoke("CreatePlan");
			CancelInvoke("CreatePlan1");
			CancelInvoke("Createthrow_boost");
			
		}
		if(Input.GetAxis("Horizontal")>0)
		{
			// Moving right is blocked while touching an object tagged "Left". The return also
			// skips firing, touch handling and the boost save for this frame.
			if(collissionWith!=null)
				if(collissionWith.tag == "Left")
					return;
			
			// The check runs before the step, so x can pass 4 by one frame's movement.
			if(transform.position.x<=4)
				transform.Translate(new Vector3(1 *speed*Time.deltaTime,0,0),Space.Self);
			
		}
		if(Input.GetAxis("Horizontal")<0)
		{
			if(collissionWith!=null)
				if(collissionWith.tag=="Right")
					return;
			
			if(transform.position.x>=-4)
				transform.Translate(new Vector3((-1*speed*Time.deltaTime),0,0));
		}
		
		// Holding fire gives one shot per fireRate seconds, e.g. two per second at 0.5.
		if(Input.GetAxis("Fire")!=0 )
		{
			if(Time.time>=nextShot)
			{
				Instantiate(lazer_Pref,new Vector3(transform.position.x,transform.position.y+1,1),Quaternion.identity);
				
				nextShot =	Time.time + fireRate;
			}
		}
		
		// On Android, Escape returns to the start scene, and in that frame touches are not handled
		// and the boost count is not saved.
		if(Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
		{
				Application.LoadLevel("StartScene 1");
		}
		else
		{
			if(Input.touchCount > 0)
			{
				foreach(Touch touch in Input.touches)
				{
					if(touch.phase == TouchPhase.Began)
					{
						// HitTest compares the touch's screen position with the GUI texture's
						// screen rectangle.
						if(boost.HitTest(touch.position))
						{
							if(Plyr_script3.fire_boost>0)
							{
							int x=0,y=-4;
							
							Instantiate(booster,new Vector3(x,y,1),Quaternion.identity);
							// The lowered count is saved to PlayerPrefs below, in the same frame.
							Plyr_script3.fire_boost--;
							fire.text = ("" + Plyr_script3.fire_boost);
							}
						}
					}
				}
			}
			PlayerPrefs.SetInt("Boost",Plyr_script3.fire_boost);
		}
	}
	
	void OnCollisionEnter(Collision collision)
	{
		// This remembers the latest contact for the movement blocks in Update; any collision exit
		// clears it, even if another contact remains.
		collissionWith = collision.gameObject;
		
		if(collision.gameObject.tag == "enemy")
		{
			Destroy(collision.gameObject);
			startexplosion();
		}
		if(collision.gameObject.tag == "tweenPlan")
		{
			Destroy(collision.gameObject);
			startexplosion();
		}

		// Coin pickups are passed by SendMessage to the object named "Player_Heli".
		if(collision.gameObject.tag == "coin")
			GameObject.Find("Player_Heli").SendMessage("addCoin");
	}
	void OnCollisionExit(Collision collisionInfo)
	{
		collissionWith = null;
	}
	public void startexplosion()
	{
		float x = transform.position.x;
		float y = transform.position.y;
		Instantiate(explossion, transform.position, transform.rotation);
	}
	public void OnGUI()
	{
		
	}
		

	
	/// <summary>
	/// This replaces the current track with the mission music, played once.
	/// </summary>
	public void stopAudio()
	{
		audio.Stop();
		audio.PlayOneShot(mission_Music);
		Debug.Log("playing");
	}
	
	
	/// <summary>
	/// Schedule: both ships every 0.9 s after 1 s; the CreateDelay toggle every 2.7 s from 1.1 s;
	/// jets every 2 s after 1 s; path planes from 30 s every 17 s and from 50 s every 13 s.
	/// </summary>
	void Main()
	{
		float InitDelay = 1;
		float RepeatRate = 0.9F;
		float RepeatDelay = 2.7F;
		float RepeatDelayJet = 2;
		
		InvokeRepeating("CreateEnemyShip",InitDelay,RepeatRate);
		InvokeRepeating("CreateEnemyShip1",InitDelay,RepeatRate);
		InvokeRepeating("CreateDelay",InitDelay+0.1F,RepeatDelay);
		InvokeRepeating("CreateJet1",InitDelay,RepeatDelayJet);
		InvokeRepeating("CreatePlan",30,17);
		InvokeRepeating("CreatePlan1",50,13);
	}
}
