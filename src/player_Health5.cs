/*
 * Tracks the player's health and lives. Tagged collisions lower the static curHealth and briefly
 * flash the blood overlay, while a life_Up pickup adds 25. Update spends a life whenever health
 * reaches 0, refills health to 100 and swaps the heart icon. When no lives remain, it destroys
 * this object, spawns an explosion, shows the game-over object, stops the helicopter audio, resets
 * the fire upgrade and stores a new best score.
 */
using UnityEngine;
using System.Collections;

public class player_Health5 : MonoBehaviour {
	public bool showGameOverScreen =true;
	public static float curHealth = 100 ;
	public bool isNotDead = true;
	public float maxHealth = 100;
	public GameObject explossion;
	public GameObject player;
	public GUIStyle bgImage;
	public GUIStyle fgImage;
	public Vector3 myTransform;
	public int lives = 3;
	public GUIStyle text;
	public Transform life_Up;
	public GUITexture blood;
	public GUIText life;
	public GUITexture heart;
	public Texture2D[]heart_array ;
	public AudioClip bonus_music;
	public GameObject gameover1;
	private float x;
	private float y;
	private Vector2 resolution ;
	public GameObject cameraObject;
	// Use this for initialization
	public void  Start () 
	{
		resolution  = new Vector2(Screen.width, Screen.height);
		x = Screen.width/1366f;
		y = Screen.height/768f;
		// Lives start from the value bought in the shop, so a stored 0 means the first time health
		// reaches 0 ends the game.
		lives = PlayerPrefs.GetInt("lives");
		curHealth = 100;
	
	}
	
	// Update is called once per frame
	public void  Update () 
	{
		// For example, with lives at 2, health reaching 0 gives lives 1, health 100 and
		// heart_array[1]. At lives 1, the next loss gives lives 0 and enters the game-over branch.
		if(curHealth <= 0){
			
			lives --;
			curHealth = 100;
			life.text = string.Empty + curHealth;
			cameraObject = GameObject.Find("Camera");
			cameraObject.animation.Play("Cam");
			if(lives == 2) heart.texture = heart_array[0];
			if(lives == 1) heart.texture = heart_array[1];
			
			
			if(lives <1){
				curHealth = 0;
				life.text = string.Empty + curHealth;
				heart.texture = heart_array[2];
				player = GameObject.Find("Player");
				Destroy(transform.gameObject);
				startExplossion();
				cameraObject = GameObject.Find("Camera");
				cameraObject.animation.Play("Cam");
				gameover1.active= true;
				GameObject.Find("Player_Heli").SendMessage("stopAudio");
				Debug.Log("audiostop");
				PlayerPrefs.SetInt("fire",0);
				PlayerPrefs.SetInt("2nd",0);
				bestScore();
				
				
			}
			
			
			
		}//close if statement
		
		
		
		// The scale factors are recomputed only when the screen size changes, measured against a
		// 1366x768 reference.
		if(Screen.width != resolution.x ||Screen.height != resolution.y){
			resolution  = new Vector2(Screen.width, Screen.height);
			x = resolution.x /1366f;
			y = resolution.y /768f;
		}//close if statement
	
	}//close update
	
	public void OnGUI(){
		
	}//close ongui
	
	public virtual void AddjustCurrentHealth (float adj )
	
	{
		// Only the upper bound is clamped; damage can push health below 0, which Update treats as
		// a lost life.
		curHealth += adj;
		if(curHealth > maxHealth)
			
			curHealth = maxHealth;
	}
	public IEnumerator  OnCollisionEnter ( Collision collision)
	{
		if(collision.gameObject.tag == "enemyLazer"){
			
			
					AddjustCurrentHealth(-2);
					life.text = string.Empty + curHealth;
					Destroy(collision.gameObject);
					blood.active = true;
					// The method yields, so Unity runs it as a coroutine, and the overlay is
					// hidden again after 0.7 s.
					yield return new WaitForSeconds(0.7f);
					blood.active = false;
			   	
			}//closes if statement
			
			if(collision.gameObject.tag == "bossLazer"){
				AddjustCurrentHealth(-6);
				life.text = string.Empty + curHealth;
				Destroy(collision.gameObject);
				blood.active = true;
				yield return new WaitForSeconds(0.1f);
				blood.active = false;
			}
			
			
			if(collision.gameObject.tag == "enemy"){
				
					AddjustCurrentHealth(-6);       
					life.text = string.Empty + curHealth;
					Destroy(collision.gameObject);
					blood.active = true;
					yield return new WaitForSeconds(0.7f);
					blood.active = false;
				
				}//closes if statement
				if(collision.gameObject.tag == "tweenPlan"){
				
					AddjustCurrentHealth(-8);       
					life.text = string.Empty + curHealth;
					Destroy(collision.gameObject);
					blood.active = true;
					yield return new WaitForSeconds(0.7f);
					blood.active = false;
				
				}//closes if statement
				if(collision.gameObject.tag == "life_Up"){
				
					// This adds to curHealth directly rather than through AddjustCurrentHealth, so
					// the gain is not clamped to maxHealth; for example, 90 becomes 115.
					curHealth += 25;       
					life.text = string.Empty + curHealth;
					audio.PlayOneShot(bonus_music);
				
				}//closes if statement
		
	}
	
	public void  killPlayer (){
		
		Destroy(GetComponent(typeof(player_script)));
		
		
	}
	
	public virtual void  startExplossion (){
		Instantiate(explossion,transform.position,transform.rotation);
		
	}
	
	
	// instantiate life_UP
	public virtual void  Createlife_Up (){
		Vector3 spawnPosition = new Vector3(0, 4, 1.1f);
		Instantiate(life_Up,spawnPosition,Quaternion.identity);
		
		
	}
	
	public virtual void  bestScore (){
		int totalScore;
		totalScore =Score.score;
		// BEST5 keeps the highest Score.score seen; an equal or lower score leaves it unchanged.
		if(totalScore > PlayerPrefs.GetInt("BEST5")){
			PlayerPrefs.SetInt("BEST5",totalScore);
		}
		
	}
	
	public void Main () {
		// The first life_Up spawns after 80 s and then every 50 s, each at (0, 4, 1.1).
		InvokeRepeating("Createlife_Up", 80f, 50f);
	}
}
