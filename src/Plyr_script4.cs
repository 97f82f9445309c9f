/*
 * Runs the player ship: keyboard movement clamped to x between -4 and 4, timed shooting, and
 * touch-fired boosters counted in the "Boost" PlayerPrefs key. Main sets repeating InvokeRepeating
 * timers for waves of ships, jets and tweened planes. Update counts a 30 second timer; when it
 * runs out, one boss spawns and those timers are cancelled. The static COUNTER and the check flag
 * let CreateDelay switch the two side ship spawners on and off. Collisions record the touched
 * object, which the movement code uses to block pushing further into a tagged wall.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class Plyr_script4 : MonoBehaviour
{
	public float speed = 0.01f;
	public GameObject collissionWith;
	public Transform lazer_Pref;
	public Transform lazer_Pref1;
	public Transform Dlazer;
	public Transform Dlazer1;
	public float fireRate = 0.5f;
	public float nextShot;
	public AudioClip bg;
	public float moveThreshold = 0.2f;
	public Transform  booster;
	public GUITexture boost;
	float movex ;
	float iPx ;

	public GameObject enemyShip;
	public GameObject enemyShip1;
	public GameObject Jet1;
	public GameObject Jet11;
	public GameObject Jet12;

	public GameObject Jet2;
	public GameObject bossEnemy;
	public GameObject tweenPlan;
	public GameObject tweenPlan1;

	public float timer = 30;
	public bool timeOut ;

	public GUIStyle text;
	public AudioClip bonus_music;
	public Transform throw_boost;
	public Transform FireUp;
	public int fire_boost = 3;
	public GUIText boost_Text;

	public GameObject explossion;
	float x;
	float y;
	private Vector2 resolution;

	public bool check ;
	[NonSerialized]
	public static int COUNTER;
	public AudioClip mission_Music;

 	public void Start ()
	{
		PlayerPrefs.GetInt("fire");
		check = true;
		resolution = new Vector2 (Screen.width, Screen.height);
		x = Screen.width/1366f;
		y = Screen.height/768f;
		// ON 0 plays this object's audio and ON 1 stops it. Any other value leaves the audio
		// alone.
		if(PlayerPrefs.GetInt("ON")==0)
		{
			audio.Play ();
					
		}
		else if(PlayerPrefs.GetInt("ON")==1)
		{
				audio.Stop ();
		}
		// Every start leaves at least 2 boosters stored.
		if(PlayerPrefs.GetInt("Boost")<2)
		{
			PlayerPrefs.SetInt("Boost",2);
		}
      
	}
	
	
	
	   public void CreatePlan()
	{
       float isx = -2.15f;
	   float isy = 5;
	   
	  Instantiate(tweenPlan,new Vector3(isx,isy,1.5f),Quaternion.identity);
	 	
	}
	 public void CreatePlan1()
	{
       float isx = 2.3f;
	   float isy = 5;
	   
	  Instantiate(tweenPlan1,new Vector3(isx,isy,1f),Quaternion.identity);
	 
	}
	 public void CreatebossEnemy()
	{
       int isx = 0;
	   float isy = 2.6f;
	   
	  Instantiate(bossEnemy,new Vector3(isx,isy,1f),Quaternion.identity);
	 
	}
	
	public void CreateJet1()
	{
		int isx = 0;
	    int isy = 4;
	  Instantiate(Jet1,new Vector3(isx-1, isy,1f), Quaternion.identity);
	  Instantiate(Jet1,new Vector3(isx+1,isy,1f), Quaternion.identity);
		Instantiate(Jet1,new Vector3(isx-2.8f,isy+1.3f,1f), Quaternion.identity);
	  Instantiate(Jet1,new Vector3(isx+2.8f,isy+1.3f,1f), Quaternion.identity);
	  CancelInvoke("CreateJet11");
	  CancelInvoke("CreateJet12");
	}
	public void CreateJet11()
	{
		int isx = 0;
	    int isy = 4;
	 
	   Instantiate(Jet11,new Vector3(isx-1, isy,1f), Quaternion.identity);
	   Instantiate(Jet11,new Vector3(isx+1,isy,1f), Quaternion.identity);
	
	}
	
	public void CreateJet12()
	{
		int isx = 0;
	    int isy = 4;
	
		Instantiate(Jet12,new Vector3(isx-2.5f,isy+1.3f,1f), Quaternion.identity);
	  Instantiate(Jet12,new Vector3(isx+2.5f,isy+1.3f,1f), Quaternion.identity);
	   
	}
	public void CreateJet2()
	{
		int isx = 4;
	    int isy = 5;
	  Instantiate(Jet2,new Vector3(isx, isy,1f), Quaternion.identity);
	}
	public void CreateEnemyShip()
	{
	    int isx = 3; 
		int isy = 4;
	// Spawns only while CreateDelay has check set to true.
	if(check == true)
		Instantiate(enemyShip,new Vector3(isx,isy,1f), Quaternion.identity);
     }
	public void CreateEnemyShip1()
	{
	    int isx = -3; 
		int isy = 4;
			if(check == true)
			Instantiate(enemyShip1,new Vector3(isx,isy,1f), Quaternion.identity);
    }
	
	/// <summary>
	/// The first call turns check off. Later calls count COUNTER up, and once it reaches 9 they
	/// turn check back on and reset it. The reset is followed by COUNTER++, so COUNTER becomes 1.
	/// That makes later off periods one call shorter than the first: 9 counting calls, then 8.
	/// </summary>
	public void CreateDelay()
	{
    	if(check == true)
			check = false;
		else 
		{
            if(  COUNTER >= 9)
			{
			check = true;
			COUNTER = 0;
			}
	   COUNTER ++;
		}
	}
	public void Update () 
	{
		// The boost count is reloaded from PlayerPrefs every frame, so the stored value is the
		// source of truth.
		fire_boost = PlayerPrefs.GetInt("Boost");
		Debug.Log("POWR"+fire_boost);
		boost_Text.text = "" + fire_boost;
  		// The timer > 0 guard lets timeOut become true only once, so the boss spawns a single
  		// time.
  		if (timer > 0)
  		{
  			timer -= Time.deltaTime;
  			if(timer <= 0)
  			{
  				timeOut = true;
  			}

  		}
  		if(timeOut)
  		{
  			CreatebossEnemy();
  			timeOut = false;
  			// Once the boss appears, every repeating spawner stops.
  			CancelInvoke("CreateEnemyShip");
  			CancelInvoke("CreateEnemyShip1");
  			CancelInvoke("CreateJet1");
  			CancelInvoke("CreateJet11");
  			CancelInvoke("CreateJet12");
  			CancelInvoke("CreateJet2");
  			CancelInvoke("CreatePlan");
  			CancelInvoke("CreatePlan1");
  			CancelInvoke("Createthrow_boost");
  		}
		
		if (Input.GetAxis ("Horizontal") > 0) 
		{
			// return exits all of Update, so firing and boost touches are also skipped on that
			// frame.
			if(collissionWith != null && collissionWith.tag == "Left")
			{
				return;
			}
			// A move is only allowed while x is inside the limit, so one frame's step may carry
			// the ship slightly past 4.
			if(transform.position.x <= 4)
			transform.Translate(new Vector3(1 * speed * Time.deltaTime,0,0));
		}
		
		if (Input.GetAxis ("Horizontal") < 0) 
		{
			if(collissionWith != null && collissionWith.tag == "Right")
			{
				return;
			}
			if(transform.position.x >=-4)
		 transform.Translate(new Vector3(-1 * speed * Time.deltaTime,0,0));
		}
		
		
		// Uses the custom "Fire" axis. nextShot limits shots to one per fireRate seconds.
		if (Input.GetAxis( "Fire") != 0) {
			if (Time.time >= nextShot) 
			{
				Instantiate(lazer_Pref, new Vector3(transform.position.x, transform.position.y+1, 1), Quaternion.identity);
				nextShot = Time.time + fireRate;


				
			}
		}
		// On Android, Escape loads the start scene, and the touch and boost-saving code below is
		// skipped for that frame.
		if(Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("StartScene 1");	
		}
		else
		{
		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {

				if (touch.phase == TouchPhase.Began)
						if (boost.HitTest (touch.position)) {
							if (fire_boost > 0) {
           		
			int  isx = 0;
			int isy = -4;
									      
			    Instantiate (booster, new Vector3 (isx, isy, 1), Quaternion.identity);
				      fire_boost--;
				      boost_Text.text = "" + fire_boost;
			      }
	          }
		

			}
		}
  		// Writes back the count after any touches have decremented it.
  		PlayerPrefs.SetInt("Boost",fire_boost);
		}
	}
	void OnCollisionEnter(Collision collision)
	{
    	// Stays set until OnCollisionExit clears it. The movement checks read it.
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
		if(collision.gameObject.tag == "coin")
		{
	// Asks the object named "Player_Heli" to run addCoin.
	GameObject.Find("Player_Heli").SendMessage("addCoin");
		}
	}
	void OnCollisionExit(Collision collisionInfo)
	{
   		 collissionWith = null;
  	}

	public void startexplosion()
	{

		float ipx = transform.position.x , ipy = transform.position.y;
			Instantiate(explossion,transform.position,transform.rotation);
	}

	public void OnGUI(){
	
	}
		public void stopAudio()
	{
		// Stops the looping audio and plays mission_Music once.
		audio.Stop();
		audio.PlayOneShot(mission_Music);
		Debug.Log ("playing");
	}

	public void Main () {
 		InvokeRepeating("CreateEnemyShip",15f,.9f);
 		InvokeRepeating("CreateEnemyShip1",15f,.9f);
 		InvokeRepeating("CreateDelay",15.2f,2.7f);
  		
  		// CreateJet1 cancels the CreateJet11 and CreateJet12 timers, so its first run at 60 s ends
  		// those earlier waves.
  		InvokeRepeating("CreateJet1",60,12);
  		InvokeRepeating("CreateJet11",1,3);
  		InvokeRepeating("CreateJet12",5,5);
  		InvokeRepeating("CreateJet2",90,5);
  		
  		InvokeRepeating("CreatePlan",70,12);
  		InvokeRepeating("CreatePlan1",70,12);
	 }
}
