/*
 * Controls the player ship in a timed level and also runs that level's enemy waves. Update loads
 * the boost count from PlayerPrefs, moves the ship sideways between x -4 and 4, fires lasers at a
 * capped rate, spends a boost when its on-screen button is touched, and saves the count back. Main
 * schedules the spawn methods with InvokeRepeating, and several spawn methods cancel an earlier
 * wave, so the waves hand over in turn. When timer runs out, Update spawns the boss and its guard
 * and cancels every schedule. check and the static COUNTER are shared by CreateDelay and the two
 * enemy-ship spawners.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]

public class Plyr_script5 : MonoBehaviour
{
	
	public float speed = 0.01f;
	/// <summary>
	/// The object the ship is touching. OnCollisionEnter sets it and OnCollisionExit clears it.
	/// Update reads it to block movement toward a wall tagged "Left" or "Right".
	/// </summary>
	public GameObject collissionWith;
	public Transform lazer_Pref;
	public Transform lazer_Pref1;
	public Transform Dlazer;
	public Transform Dlazer1;
	/// <summary>
	/// Seconds between shots. nextShot holds the earliest Time.time at which the next shot can
	/// fire.
	/// </summary>
	public float fireRate = 0.5f;
	public float nextShot;
	public AudioClip BackgroundClip;

	public float moveThreshold;
	public Transform booster;
	public GUITexture boost;
	private float movex;
	private	float iPx;
	public GameObject enemyShip;
	public GameObject enemyShip1;
	public GameObject FormationJet;
	public GameObject PairedJet;
	public GameObject AngledPairJet;

	public GameObject SingleJet;
	public GameObject ReserveJet;

	public GameObject Plane1;
	public GameObject Plane2;
	public GameObject Plane3;
	public GameObject Level5Jet;
	public GameObject bossEnemy;
	public GameObject BossGaurd;
	public GameObject stealth;
	public GameObject stealth1;
	/// <summary>
	/// Seconds until the boss phase. Update counts it down and sets timeOut once it reaches zero.
	/// </summary>
	public float timer = 30;
	public bool timeOut;
	public GUIStyle text;
	public AudioClip bonus_music;
	public Transform throw_boost;
	/// <summary>
	/// Boosts left. Each Update overwrites it from PlayerPrefs "Boost", so PlayerPrefs is where the
	/// count really lives.
	/// </summary>
	public int fire_boost = 3;
	public GUIText boost_Text;
	public GameObject explossion;
	public Transform FireUp;
	private float x;
    private float y;
	private Vector2 resolution;
	public bool check;

	[System.NonSerialized]
	public static int COUNTER;
	public AudioClip mission_Music;



	public virtual void Start()
	{
		check = true;
	
		resolution = new Vector2(Screen.width,Screen.height);
		// Scale factors of the current screen against a 1366 by 768 layout.
		x = Screen.width/1366.0f;
		y = Screen.height/768.0f;

		// PlayerPrefs "ON" is the sound switch: 0 plays the attached AudioSource, 1 stops it, and
		// any other value leaves it unchanged.
		if(PlayerPrefs.GetInt("ON") == 0)
			audio.Play();								
		else if (PlayerPrefs.GetInt("ON") == 1)
			audio.Stop();
		


		// Every level start has at least 2 boosts.
		if(PlayerPrefs.GetInt("Boost") < 2)
			PlayerPrefs.SetInt("Boost",2);

	


	}


	public virtual void CreateStealth()
	{
		int x = -6;
		float y = 3.2f;
		Instantiate(stealth, new Vector3(x, y,1.5f), Quaternion.identity);

	}

	public virtual void CreateStealth1()
	{
		int x = +6;
		float y = 3.2f;
		Instantiate(stealth1, new Vector3(x, y,1
		), Quaternion.identity);

	}

	public virtual void CreatebossEnemy()
	{
		int xx = 0;
		int y = 1;
		Instantiate(bossEnemy, new Vector3(xx,y,1), Quaternion.identity);

	}



	public virtual void CreateBossGaurd()
	{

		int xx = 1;
		float y = -0.5f;
		Instantiate(BossGaurd, new Vector3(xx-1,y,1), Quaternion.identity);
	}
	public virtual void CreateJet51()
	{
		int xx = 0;
		int y = 4;
		Instantiate(FormationJet, new Vector3(xx-1,y,1), Quaternion.identity);
		Instantiate(FormationJet, new Vector3(xx+1,y,1), Quaternion.identity);
		Instantiate(FormationJet, new Vector3(xx-2.8f,y+1.3f,1), Quaternion.identity);
		Instantiate(FormationJet, new Vector3(xx+2.8f,y+1.3f,1), Quaternion.identity);


		// The first formation wave ends both enemy-ship streams.
		CancelInvoke("CreateEnemyShip");
		CancelInvoke("CreateEnemyShip1");

					
	}

	public virtual void CreateJet11()
	{
		int xx = 0;
		int y = 4;
		Instantiate(PairedJet, new Vector3(xx-1,y,1), Quaternion.identity);
		Instantiate(PairedJet, new Vector3(xx+1,y,1), Quaternion.identity);
		

					
	}
	public virtual void CreateJet12()
	{
		int xx = 0;
		int y = 4;
		Instantiate(AngledPairJet, new Vector3(xx-2.5f,y+1.3f,1), Quaternion.identity);
		Instantiate(AngledPairJet, new Vector3(xx+2.5f,y+1.3f,1), Quaternion.identity);
		
		
	}




	public virtual void CreateL5Jet()
	{
		int x = 4;
		int y = 5;
		Instantiate(Level5Jet, new Vector3(x,y,1), Quaternion.identity);
		
	}

	public virtual void CreateJet2()
	{
		int x = 4;
		int y = 5;
		Instantiate(SingleJet, new Vector3(x,y,1), Quaternion.identity);
		// The first single-jet wave ends the Plane2 and stealth streams.
		CancelInvoke("CreatePlane2");
		CancelInvoke("CreateStealth");
		CancelInvoke("CreateStealth1");
		

	}
	public virtual void CreatePlane1()
	{

		int xx = Random.Range(3,-3);
		int y = 4;
		Instantiate(Plane1, new Vector3(xx-1,y,1), Quaternion.identity);
		// Plane1 waves end the formation jets, Plane3 waves end Plane1, and Plane2 waves end the
		// level 5 jets.
		CancelInvoke("CreateJet51");

	}
	public virtual void CreatePlane2()
	{
		
		int xx = Random.Range(3,-3);
		int y = 4;
		Instantiate(Plane2, new Vector3(xx,y,1), Quaternion.identity);
		CancelInvoke("CreateL5Jet");


	}
	public virtual void CreatePlane3()
	{		
		int xx = Random.Range(2,-2);
		int y = 4;
		Instantiate(Plane3, new Vector3(xx-1,y,1), Quaternion.identity);
		Instantiate(Plane3, new Vector3(xx+1,y,1), Quaternion.identity);
		CancelInvoke("CreatePlane1");

		
	}
	public virtual void CreateEnemyShip()
	{
	
		// Enemy ships spawn only while CreateDelay leaves check true, which puts gaps in the
		// stream.
		if(true == check){
			int xx = 3;
			int y = 4;
			Instantiate(enemyShip, new Vector3(xx,y,1), Quaternion.identity);
		}

	}

	public virtual void CreateEnemyShip1()
	{

		if(true == check)
		{
			
			int xx = -3;
			int y = 4;
			Instantiate(enemyShip1, new Vector3(xx,y,1), Quaternion.identity);
			
		}
	}

	/// <summary>
	/// Toggles check to pulse the ship spawners. Starting from check true and COUNTER 0, successive
	/// calls give: check false; COUNTER 1; COUNTER 2; check true with COUNTER reset and then raised
	/// to 1; check false; COUNTER 2; check true. After the first, longer gap, ships therefore spawn
	/// during one 2.7-second interval out of every three.
	/// </summary>
	public virtual void CreateDelay()
	{
		
		if(true == check)
		{
			check = false;
			
		}
		else
		{
				
				if(COUNTER>=2)
				{
					check=true;
					
					COUNTER =0;
				}
				
				
				
				COUNTER = COUNTER +1;
				Debug.Log(COUNTER); 
				
			
			
		}
		// The first CreateDelay call also ends the opening paired-jet waves.
		CancelInvoke("CreateJet11");
		CancelInvoke("CreateJet12");
	
	}



	public virtual void Update ()
	{
				
		fire_boost = PlayerPrefs.GetInt("Boost");
		Debug.Log("POWR"+fire_boost);
		boost_Text.text =""+fire_boost;
		// The timer > 0 guard makes timeOut fire only once, because the countdown is skipped from
		// then on.
		if (timer > 0)
		{
			timer -= Time.deltaTime;
			if (timer <= 0)
				timeOut = true;
		}
		if (timeOut)
		{
			CreatebossEnemy();
			CreateBossGaurd();
			timeOut =false;

			CancelInvoke("CreateJet2");
			CancelInvoke("CreatePlane3");
			CancelInvoke("Createthrow_boost");
			CancelInvoke("CreateJet11");
			CancelInvoke("CreateJet12");
			CancelInvoke("CreateStealth");
			CancelInvoke("CreateStealth1");
			CancelInvoke("CreateEnemyShip");
			CancelInvoke("CreateEnemyShip1");
			CancelInvoke("CreateDelay");
			CancelInvoke("CreateJet51");
			CancelInvoke("CreateL5Jet");
			CancelInvoke("CreatePlane1");
			CancelInvoke("CreatePlane2");
		
		}
				
				
	
		//X movement right
		if (Input.GetAxis ("Horizontal") > 0) 
		{
			// return leaves Update entirely, so while the ship is pressed against a wall it also
			// skips firing and the boost button for that frame.
			if(collissionWith != null && collissionWith.tag == "Left")
				return;
			// The bound is checked before the step, so the ship can end up one frame's step past
			// 4.
			if(transform.position.x <= 4)
			transform.Translate (new Vector3(1*speed*Time.deltaTime,0,0));
		
		}
		//X movement left
		if (Input.GetAxis ("Horizontal") < 0) {
			if(collissionWith != null && collissionWith.tag == "Right")
				return;
				if(transform.position.x >= -4)
				transform.Translate (new Vector3 (-1 * speed * Time.deltaTime, 0, 0));
			
		}
		
		// With fireRate 0.5, holding Fire gives at most two lasers per second. Each one spawns one
		// unit above the ship.
		if (Input.GetAxis ("Fire") != 0 && Time.time >= nextShot)
		{
			
			Instantiate(lazer_Pref,new Vector3(transform.position.x,transform.position.y+1,1),Quaternion.identity);
		
			nextShot =  Time.time + fireRate;
			
		}
		
		// The Android back key returns to the start scene, and that branch skips the PlayerPrefs
		// save below.
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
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
					// A boost is spent only when a touch begins on the boost button. Each one
					// drops a booster at (0, -4).
					if(boost.HitTest(touch.position)  )
					{
						if(fire_boost > 0)
						{
							
							int x = 0;
							int y = -4;
							Instantiate(booster,new Vector3(x,y,1),Quaternion.identity);
							fire_boost = fire_boost-1;
							
							boost_Text.text =""+fire_boost;
							
						}
					}
					
				}
				
			}
		}
		
		// The count is saved every frame. This is what makes a spent boost stick, because the next
		// Update reloads the count from PlayerPrefs.
		PlayerPrefs.SetInt("Boost",fire_boost);
		}
		
		
	}
	
	
	
	public virtual void OnCollisionEnter(Collision collision) {
		
		collissionWith = collision.gameObject;
		
		
		// An enemy or "tweenPlan" object that hits the ship is destroyed, with an explosion at the
		// ship.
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


		
		if (collision.gameObject.tag == "coin")
		{


			// Coins are counted by the object named "Player_Heli" through addCoin.
			GameObject.Find("Player_Heli").SendMessage("addCoin");

		
		}
		
		
		
		
	}
	
	public virtual void OnCollisionExit(Collision collisionInfo)
	{
		
		collissionWith = null;
		
	}

	public virtual void startexplosion()
	{
		float x = transform.position.x;
		float y = transform.position.y;
		Instantiate(explossion, transform.position,transform.rotation);
		
		
	}

	public virtual void OnGUI ()
	{

			
	

	}

	/// <summary>
	/// Replaces the looping audio with a single play of mission_Music.
	/// </summary>
	public virtual void stopAudio()
	{
		audio.Stop ();
		audio.PlayOneShot (mission_Music);
		Debug.Log ("playing");

	}


	/// <summary>
	/// The arguments are the first delay and the repeat interval, in seconds. Paired jets start at
	/// 1 and 5 s, stealth at 5 s, enemy ships at 40 s, formation and level 5 jets at 80 and 83 s,
	/// planes from 120 to 200 s, and single jets at 220 s.
	/// </summary>
	public virtual void Main()
	{
		InvokeRepeating("CreateJet11", 1, 3);
		InvokeRepeating("CreateJet12", 5, 3);
		InvokeRepeating("CreateStealth", 5, 10);
		InvokeRepeating("CreateStealth1", 5, 10);
		InvokeRepeating("CreateEnemyShip", 40, 0.9f);
		InvokeRepeating("CreateEnemyShip1", 40, 0.9f);
		InvokeRepeating("CreateDelay", 40.1f, 2.7f);
		InvokeRepeating("CreateJet51", 80, 6);
		InvokeRepeating("CreateL5Jet", 83, 6);
		InvokeRepeating("CreatePlane1", 120, 2.5f);
		InvokeRepeating("CreatePlane2", 140, 2);
		InvokeRepeating("CreatePlane3", 200,5);
		InvokeRepeating("CreateJet2", 220, 5);

	}
}
