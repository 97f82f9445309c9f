/*
 * Holds an enemy's health in a static field that every instance shares and the enemy lasers read,
 * draws it as a screen-scaled bar, and subtracts damage when tagged objects hit it. The first hit
 * that takes it to zero removes the enemy and spawns an explosion. That same hit plays the camera
 * and mission animations, switches the player's music, saves the best score and raises the level
 * unlock.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
public class Enemy_Health2 : MonoBehaviour {
	public float maxHealth = 100;
	public static float curHealth = 100;
	public float healthBarLength;
	public bool isNotDead = true; 
	public bool showGameOverScreen = true;
	public GameObject explossion;

	public GameObject Boss;

	public GUIStyle bgImage;
	public GUIStyle fgImage;
	// Use this for initialization

	private float x;
	private float y;
	private Vector2 resolution;

	void Start () { 
		resolution = new Vector2(Screen.width, Screen.height); 
		x = Screen.width / 1366.0f;
		y = Screen.height / 768.0f; 
       // Reset here because a static value would otherwise carry the previous fight's health into
       // this one.
       curHealth = 100;
       
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}
	void FixedUpdate() {
	
	}
	void OnGUI() {
		
		GUI.Box (new Rect (920*x, (Screen.height/2-120) *y,(100) *x,(200) *y), "",bgImage);
		// The foreground grows as health drops: its height is 2*(max-cur) reference pixels, so
		// 100/100 gives 0 and 40/100 gives 120 of the background's 200.
		GUI.Box (new Rect (920*x, (Screen.height/2-120) *y,(100) *x,2*( (maxHealth)-(curHealth)) *y), curHealth+"/"+maxHealth,fgImage);


	
	}
	void AddjustCurrentHealth(float adj) {
		curHealth += adj;
		
		if (curHealth > maxHealth)
			curHealth = maxHealth;
		
		if (maxHealth < 1)
			maxHealth = 1; 
	
	}

	/// <summary>
	/// A "lazer" hit costs 2 and a "booster" hit costs 8: from 100, fifty laser hits land exactly
	/// on 0, while thirteen booster hits reach -4.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		
		if (collision.gameObject.tag == "lazer") {
			
			AddjustCurrentHealth(-2);
		} 
		if (collision.gameObject.tag == "booster") {
			
			AddjustCurrentHealth(-8);
		}


		// Runs once, on the hit that brings health to zero or below.
		if (curHealth <= 0 && isNotDead) {
			isNotDead = false;

			Boss=GameObject.Find("BossEnemy");
		
				// Destroy is deferred to the end of the frame, so the rest of this block still
				// runs and can still read transform.
				Destroy(gameObject);
				
				float x = transform.position.x;
				float y = transform.position.y;
				Instantiate(explossion, transform.position, transform.rotation);
				 

			
			GameObject camera = GameObject.Find("Camera");
			camera.animation.Play("Cam");

			GameObject mission=GameObject.FindWithTag("mission");
			Debug.Log(""+mission.tag);
			mission.animation.Play("slideDown");


			GameObject player=GameObject.Find ("Player_Heli");
				player.SendMessage("stopAudio");
			Debug.Log("audiostop");


			bestScore();

			// Each level raises "unlocked" to its own number, so the value is the highest level
			// beaten, a running maximum.
			if(Application.loadedLevelName=="Level1"){
				PlayerPrefs.SetInt("unlocked",Mathf.Max(1, PlayerPrefs.GetInt("unlocked")));
			}
			else if(Application.loadedLevelName=="Level2"){
				PlayerPrefs.SetInt("unlocked",Mathf.Max(2, PlayerPrefs.GetInt("unlocked")));
			}
			else if(Application.loadedLevelName=="Level3"){
				PlayerPrefs.SetInt("unlocked",Mathf.Max(3, PlayerPrefs.GetInt("unlocked")));
			}
			else if(Application.loadedLevelName=="Level4"){
				PlayerPrefs.SetInt("unlocked",Mathf.Max(4, PlayerPrefs.GetInt("unlocked")));
			}
		}
	
	}

	IEnumerator LoadSelectLevelDelayed () {
		
		yield return new WaitForSeconds(0.8f);	
		
		Debug.Log("wait");
		
		int i=selection.LevelIndex;
		Application.LoadLevel("SelectLevel");
	} 


	void bestScore(){
		int scr=Score.score;
		if (scr > PlayerPrefs.GetInt("BEST2"))
		{
			PlayerPrefs.SetInt("BEST2", scr);
		}
		
	}
} 
