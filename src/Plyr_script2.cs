/*
 * Player helicopter for a level that sends waves of enemies for a fixed time and then a boss.
 * Awake schedules the spawners, and Update counts down the timer, moves and fires from keyboard
 * axes, and spends boost charges on touch. The charge count lives in the "Boost" preference, read
 * at the start of each frame and written back at its end. Collisions destroy enemies with an
 * explosion and remember the touched object so movement stops at a wall.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class Plyr_script2 : MonoBehaviour {

	public float speed;
	public GameObject collissionWith;
	public Transform lazer_Pref;
	public Transform lazer_Pref1;
	public Transform Dlazer;
	public Transform Dlazer1;
	public float fireRate;
	public float nextShot;

	public AudioClip BackgroundMusic;
	
	public float moveThreshold;
	
	public Transform booster;
	
	public GUITexture boost;
	
	private float movex;
	private float iPx;
	
	public GameObject enemyShip;
	public GameObject JetPrefab;
	public GameObject bossEnemy;
	public GameObject tweenPlan;
	public GameObject tweenPlan2;
	
	public float timer=30;
	public bool timeOut=false;
	
	public GUIStyle text;

	 public Plyr_script2(){
		speed=0.01f;
		fireRate = 0.5f;
		
	}


	public Transform throw_boost;
	public int fire_boost=3;


	public GUIText fire;
	
	public AudioClip bonus_music;

	private float x;
	private float y;
	private Vector2 resolution;


	public GameObject explossion;

	public AudioClip mission_Music;

	void Awake ()
	{
		// Delays and intervals are seconds: ships from 20 s every 4 s, jets from 1 s every 2 s;
		// with the default 30-second timer the boss cancels all four before CreatePlan1 (60 s) or
		// CreatePlan (100 s) first runs.
		InvokeRepeating("CreateEnemyShip", 20f, 4f);
		InvokeRepeating("CreateJet1", 1f, 2f);
		InvokeRepeating("CreatePlan", 100f, 10f);
		InvokeRepeating("CreatePlan1", 60f, 10f);
	}

	// Use this for initialization
	void Start ()
	{
		if(PlayerPrefs.GetInt("fire")==0){
			Debug.Log("my Firee"+ PlayerPrefs.GetInt("fire"));
			PlayerPrefs.SetInt("purchased",0);
		}
		
		
		resolution = new Vector2(Screen.width, Screen.height);
		x = Screen.width / 1366.0f;
		y = Screen.height / 768.0f;
		



		if (PlayerPrefs.GetInt("ON")==0) 
			audio.Play ();
		else if (PlayerPrefs.GetInt("ON")==1)
			audio.Stop();
		// Guarantees at least two boost charges at every scene start; a stored 0 becomes 2.
		if(PlayerPrefs.GetInt("Boost")<2)
			PlayerPrefs.SetInt("Boost",2);


	}
	
	
	
	//<<<<<PLANEEE>>>>>>>
	public void CreatePlan(){
		float cpx=2f;
		float cpy=5.2f;
		Instantiate(tweenPlan,new Vector3(cpx,cpy,1),Quaternion.identity);
		
	}
	
	
	public void CreatePlan1(){
		float cpx=-2.6f;
		float cpy=5.2f;
		Instantiate(tweenPlan2,new Vector3(cpx,cpy,1),Quaternion.identity);
		
	}
	
	
	//<<<<<For BossEnemy>>>
	public void CreatebossEnemy(){
		int bosx=0;
		float bosy=3.9f;
		Instantiate(bossEnemy,new Vector3(bosx,bosy,1),Quaternion.identity);
		
	}
	
	public void CreateEnemyShip(){
		
		int epx=3;
		int epy=3;
		
		Instantiate(enemyShip,new Vector3(epx,epy,1),Quaternion.identity);
		
	}
	
	
	
	
	
	
	public void CreateJet1(){
		float Jet1x=Random.Range(3f,-3f);
		float Jet1y=5.2f;
		Instantiate(JetPrefab,new Vector3(Jet1x,Jet1y,1),Quaternion.identity);
		
	}
	
	
	
	///Update is called once per frame
	void Update() {
		
		fire_boost=PlayerPrefs.GetInt("Boost");
		Debug.Log("POWR"+fire_boost);
		fire.text="" +fire_boost;

		
		// Counts down only while positive; the frame it crosses zero sets timeOut once, so the
		// boss is created a single time.
		if(timer>0){
			timer-=Time.deltaTime;
			
			
			if(timer<=0)
				
				timeOut=true;
		}
		
		
		if(timeOut){
			CreatebossEnemy();
			timeOut=false;
			
			CancelInvoke("CreateEnemyShip");
			CancelInvoke("CreateJet1");
			CancelInvoke("CreatePlan");
			CancelInvoke("CreatePlan1");
			
		}

		if (Input.GetAxis("Horizontal")>0) {
			// Contact with an object tagged Left blocks moving right; the return also skips
			// firing, touch handling and the Boost save for this frame.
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
			// Rate limit: with fireRate 0.5, holding Fire spawns one laser, one unit above the
			// player, every half second.
			if (Time.time > nextShot) {
				
				Instantiate(lazer_Pref,new Vector3(transform.position.x ,transform.position.y+1,1),Quaternion.identity);
				nextShot = Time.time + fireRate;
				
			} 

		} 
		
		
	  
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape)) {
				Application.LoadLevel("StartScene 1");
				
			}
			else{
			
			
			if (Input.touchCount > 0) {
				Debug.Log ("touch" + Input.touchCount);
			
				
				foreach (Touch touch in Input.touches){
					if(touch.phase == TouchPhase.Began){
						
						
						// Each touch that begins on the button spends one charge while any remain,
						// so two fingers in the same frame can spend two.
						if(boost.HitTest(touch.position)&& fire_boost>0 ){
						int bostx=0;
						int bosty=-4;
							Instantiate (booster, new Vector3 (bostx, bosty, 1), Quaternion.identity);
							
							fire_boost -= 1;
							fire.text="" +fire_boost;
							Debug.Log ("boost" + fire_boost);
						} 
						
						
			
					}
					}
			}
			// Saved every frame outside the Android back-key branch; the next Update reads it
			// back, so this write is what keeps a spent charge.
			PlayerPrefs.SetInt("Boost",fire_boost);
		}
	} 
	
	/////<<<<<<COLLISION>>>>>>>>>
	
	//Detect collisions between the GameObjects with
	//Colliders attached CREATEEXPLOSION
	void OnCollisionEnter(Collision collision) { 
		// Kept until any collider exits, then cleared, even if another contact is still touching.
		collissionWith = collision.gameObject;
		Debug.Log ("enter");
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
		Debug.Log ("exit");
	} 

	public void startexplosion(){ 
		
		float x =  transform.position.x;
		float y =  transform.position.y;
		
		Instantiate(explossion, transform.position, transform.rotation);
		
	} 
		/// <summary>
		/// Receives the stopAudio message that Enemy_Health2 sends to Player_Heli; stops the
		/// looping track and plays mission_Music once.
		/// </summary>
		public void stopAudio(){
			audio.Stop ();
			audio.PlayOneShot(mission_Music);
			Debug.Log("playing");
		}
		
	}
