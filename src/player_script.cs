/*
 * Player helicopter for a level that sends enemies for 100 seconds and then a boss. Awake
 * schedules three spawners, and Update counts down the timer, moves and fires a twin laser from
 * keyboard axes, and spends boost charges on a mouse click or touch. The count is kept in the
 * "Boost" preference, read at frame start and written at frame end. Collisions destroy enemies
 * with an explosion and remember the touched object to stop movement at walls.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class player_script : MonoBehaviour {

	public float speed;
	public GameObject collissionWith;
	public Transform lazer_Pref;
	public Transform lazer_Pref1;
	public Transform lazer_Pref2;
	public Transform Dlazer;
	public Transform Dlazer1;
	public float fireRate;
	public float nextShot;
	
	public float moveThreshold;
	
	public Transform booster;
	
	public GUITexture boost;
	
	private float movex;
	private float iPx;
	
	public GameObject enemyShip;
	public GameObject JetPrefab;
	public GameObject JetPrefab2;
	public GameObject bossEnemy;
	
	public float timer=100;
	public bool timeOut=false;
	
	public GUIStyle text;


	public player_script(){
		speed=0.01f;
		fireRate = 0.5f;
		timer=100;
		
	}


	public Transform throw_boost;
	public int fire_boost=3;

	public GUIStyle fire_No;

	public AudioClip bonus_music;
	public AudioClip mission_Music;
	
	
	
	public GUIText fire;

	public GameObject explossion;

	private float x;
	private float y;
	private Vector2 resolution;

	public player_script ScriptInstance;

	void Awake ()
	{
		// With the default 100-second timer, ships appear at 80, 88 and 96 s, side jets at 30 s
		// and every 7 s up to 93 s, and top jets every 3 s from 1 s, before the boss cancels them.
		InvokeRepeating("CreateEnemyShip", 80f, 8f);
		InvokeRepeating("CreateJet", 30f, 7f);
		InvokeRepeating("CreateJet1", 1f, 3f);
	}

	// Use this for initialization
	void Start ()
	{
		
		resolution = new Vector2(Screen.width, Screen.height);
		x = Screen.width / 1366.0f;
		y = Screen.height / 768.0f;
		

		
		if (PlayerPrefs.GetInt("ON")==0) 
			audio.Play ();
		else if (PlayerPrefs.GetInt("ON")==1)
			audio.Stop();
		if(PlayerPrefs.GetInt("Boost")<2)
			PlayerPrefs.SetInt("Boost",2);



	}
	
	
	
	
	
	//<<<<<For BossEnemy>>>
	public void CreatebossEnemy(){
		int bosx=0;
		int bosy=4;
		Instantiate(bossEnemy,new Vector3(bosx,bosy,1),Quaternion.identity);
		
	}
	public void CreateEnemyShip(){
		
		
		
		// x lies between 2.5 and 3, and y comes from Random.Range over 4.5 and -1.5.
		float epx=Random.Range(2.5f,3f);
		 
		float epy=Random.Range(4.5f,-1.5f);
	 
		Instantiate(enemyShip,new Vector3(epx,epy,1),Quaternion.identity);
		
	}

	



	public void CreateJet(){
		// Side jets always start at x = -3 with a random height.
		float Jetx=-3f; 
		float Jety=Random.Range(4.5f , -1.5f);
		Instantiate(JetPrefab,new Vector3(Jetx,Jety,1),Quaternion.identity);
		
	}


	public void CreateJet1(){
		float Jet1x=Random.Range(3f,-3f);
		float Jet1y=5.2f;
		Instantiate(JetPrefab2,new Vector3(Jet1x,Jet1y,1),Quaternion.identity);
		
	}



///Update is called once per frame
void Update() {

	fire_boost=PlayerPrefs.GetInt("Boost");
	
	fire.text="" +fire_boost;
	

// One-shot countdown: only the frame that crosses zero sets timeOut.
if(timer>0){
	timer-=Time.deltaTime;
	
	
	if(timer<=0)
		
		timeOut=true;
}


if(timeOut){
	CreatebossEnemy();
	timeOut=false;
	
	CancelInvoke("CreateEnemyShip");
		CancelInvoke("CreateJet");		
		CancelInvoke("CreateJet1");
		CancelInvoke("Createthrow_boost");
		
	}
	
	if (Input.GetAxis("Horizontal")>0) {
		// Touching a Left-tagged object blocks moving right, and the return skips firing, boost
		// input and the Boost save for the frame.
		if (collissionWith != null && collissionWith.tag == "Left") {
			return;
		}
		if (transform.position.x <4){
		
			transform.Translate (new Vector3 (1 * speed * Time.deltaTime, 0, 0));
		}
	} 
	
	if (Input.GetAxis("Horizontal")<0) {
		if (collissionWith != null && collissionWith.tag == "Right") {
			return;
		}
		if (transform.position.x > -4){
			
			transform.Translate(new Vector3(-1*speed*Time.deltaTime,0,0));
		}
		
	} 
	
	
	
	//<<<<Shot>>>>
	if (Input.GetAxis ("Fire") != 0) {
		if (Time.time > nextShot) {
			
			// Two lasers 0.4 units apart, left from lazer_Pref and right from lazer_Pref1, one
			// unit above the player, once per fireRate.
			Instantiate(lazer_Pref,new Vector3(transform.position.x -0.2f,transform.position.y+1,1),Quaternion.identity);
			nextShot = Time.time + fireRate;
			Instantiate(lazer_Pref1,new Vector3(transform.position.x +0.2f,transform.position.y+1,1),Quaternion.identity);
			nextShot = Time.time + fireRate;
			
		} 
		
	} 
	
	
	if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape)) {
			Application.LoadLevel("StartScene 1");
			
		}
		else{
	
	// The mouse path lets the editor test the boost; it is skipped while there are touches, so a
	// device that also emits mouse events spends one boost a tap.
	if (Input.touchCount == 0 && Input.GetMouseButtonDown(0) && boost.HitTest(Input.mousePosition) && fire_boost>0) {
         
			int bostx=0;
			int bosty=-4;
			Instantiate (booster, new Vector3 (bostx, bosty, 1), Quaternion.identity);

			fire_boost-=1;
			fire.text="" +fire_boost;
			Debug.Log ("boost" + fire_boost);
		} 
		
		
		
		if (Input.touchCount > 0) {
			Debug.Log ("touch" + Input.touchCount);
		
			
			foreach (Touch touch in Input.touches){
				if(touch.phase == TouchPhase.Began){
					
					
					// Each touch beginning on the button spends one charge while any remain.
					if(boost.HitTest(touch.position)&& fire_boost>0 ){
						int bostx=0;
						int bosty=-4;
						Instantiate(booster,new Vector3(bostx,bosty,1),Quaternion.identity);
						fire_boost-=1;
						fire.text="" +fire_boost;
						
						
						Debug.Log("boost"+fire_boost);
					} 
					
					
					
				}
			}
			
		}

		// Written back every frame except the Android back-key frame; without this, the reload at
		// the top of Update would restore a spent charge.
		PlayerPrefs.SetInt("Boost",fire_boost);
	}
} 

/////<<<<<<COLLISION>>>>>>>>>

//Detect collisions between the GameObjects with
//Colliders attached CREATEEXPLOSION
void OnCollisionEnter(Collision collision) { 
	// Cleared by any exit, even while another contact remains.
	collissionWith = collision.gameObject;
	if (collision.gameObject.tag == "enemy") { 
	
		Destroy (collision.gameObject); 	
		startexplosion();
		
	} 
		if (collision.gameObject.tag == "tweenPlan") { 
		
		
		Destroy (collision.gameObject); 	
		startexplosion();
		
	}
	
	if (collision.gameObject.tag == "coin") { 
		GameObject.Find ("Player_Heli").SendMessage ("addCoin");
		
	} 
	
} 
	
void OnCollisionExit(Collision collisionInfo) { 
	
		collissionWith = null;
	
} 
	/// <summary>
	/// ScriptInstance must be assigned in the inspector; a null reference throws here.
	/// </summary>
	public void Deactivate(){
		ScriptInstance.active=false;
	}

	public void startexplosion(){ 
	
		float x =  transform.position.x;
		float y =  transform.position.y;

		Instantiate(explossion, transform.position, transform.rotation);
		
} 
	
	public void stopAudio(){
		audio.Stop ();
		audio.PlayOneShot(mission_Music);
		Debug.Log("playing");
	}

public void rateSpeed(){
	// From the defaults, one call gives 0.2 s between volleys and speed 4.01; a second call makes
	// fireRate negative, so a volley fires every frame Fire is held.
	fireRate-=0.3f;
		speed+=4;
}
		
	}
