/*
 * Tracks player health and lives through static fields and the "lives" preference.
 * OnCollisionEnter lowers curHealth by tag and flashes the blood overlay. Update turns an empty
 * bar into a lost life and refills it. When lives run out, it ends the game, saves the best score
 * and stores 2 lives for the next game.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class player_Health1 : MonoBehaviour
{
	public bool showGameOverScreen;
	public bool isNotDead;
	public float maxHealth;
	public GameObject explossion;
	public GameObject player;
	public GUIStyle bgImage;
	public GUIStyle fgImage;
	public GUIStyle text;
	public Transform life_Up;
	public GUITexture blood;
	public GUIText life;
	public GUITexture heart;
	public Texture2D [] heart_array;
	public AudioClip bonus_music;
	public GameObject gameover;

	private float x;
	private float y;

	private Vector2 resolution;

	public GameObject adGame;

	/// <summary>
	/// Because curHealth and lives are static, every script shares one value. Start resets
	/// curHealth to 100 in each scene.
	/// </summary>
	[System.NonSerialized]
	public static float curHealth = 100;
	[System.NonSerialized]
	public static int lives = 3;

	
	public player_Health1()
	{
		showGameOverScreen = true;
		isNotDead = true;
		maxHealth = 100;
	}

	public virtual void  Start ()
	{
		resolution = new Vector2(Screen.width, Screen.height);
		// Scale factors against a 1366x768 reference: a 683x384 screen gives 0.5 and 0.5.
		x = Screen.width/1366f;
		y = Screen.height/768f;
		
		curHealth = 100;
		if ((PlayerPrefs.GetInt("lives")<2)) {
			PlayerPrefs.SetInt("lives", 2);
		}
	}
	
	public virtual void Update ()
	{
		// Lives are reloaded from PlayerPrefs every frame and written back at the end of Update.
		lives = (PlayerPrefs.GetInt("lives"));
		// The heart_array index matches the life count. Index 0 is the empty heart shown at game
		// over.
		if((lives == 1))heart.texture = heart_array [1];
		if((lives == 2))heart.texture = heart_array [2];
		if((lives == 3))heart.texture = heart_array [3];
		if((lives == 4))heart.texture = heart_array [4];
		if((curHealth > 0)){
		}else{
			// Example: 25 enemyLazer hits of 4 take curHealth from 100 to 0. One life is then
			// lost, health refills to 100, and the camera plays "Cam".
			lives--;
			curHealth = 100;
			life.text = string.Empty + curHealth;
			GameObject camera= GameObject.Find("Camera");
			camera.animation.Play("Cam");
		}
		if((lives < 1)){
			curHealth = 0;
			life.text = string.Empty + curHealth;
			heart.texture = heart_array[0];
			player = GameObject.Find("Player");
			Destroy(gameObject);
			startExplossion();
			gameover.active = true;
			GameObject.Find("Player_Heli").SendMessage("stopAudio");
			Debug.Log("audiostop");
			
			PlayerPrefs.SetInt("fire", 0);
			bestScore();
			
			lives = 2;
		}
		if((((Screen.width!=resolution.x)) || ((Screen.height!=resolution.y)))){
			resolution = new Vector2(Screen.width, Screen.height);
			x = (resolution.x/1366f);
			y = (resolution.y/768f);
		}
		PlayerPrefs.SetInt("lives", (lives));
	}

	public virtual void OnGUI ()
	{

	}

	/// <summary>
	/// Only overflow above maxHealth is clamped, so 95 plus 10 gives 100. Values at or below 0 are
	/// left for Update to handle.
	/// </summary>
	public virtual void AddjustCurrentHealth ( float adj  )
	{
		curHealth += adj;
		if((curHealth <= maxHealth)){
		}else{
			curHealth = maxHealth;
		}
	}
	
	/// <summary>
	/// Unity runs this as a coroutine, so each yield keeps the blood overlay shown for the wait
	/// before it is hidden.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter ( Collision collision  )
	{
		if((collision.gameObject.tag == "enemyLazer")){
		AddjustCurrentHealth(-4);
		life.text = string.Empty + curHealth;
		Destroy(collision.gameObject);
		blood.active = true;
		yield return new WaitForSeconds(0.7f);
		blood.active = false;
		}
		if((collision.gameObject.tag == "bossLazer")){
		AddjustCurrentHealth(-8);
		life.text = string.Empty + curHealth;
		Destroy(collision.gameObject);
		blood.active = true;
		yield return new WaitForSeconds(0.1f);
		blood.active = false;
		}
		if((collision.gameObject.tag == "enemy")){
		AddjustCurrentHealth(-10);
		life.text = string.Empty + curHealth;
		Destroy(collision.gameObject);
		blood.active = true;
		yield return new WaitForSeconds(0.7f);
		blood.active = false;
		}
		if((collision.gameObject.tag == "tweenPlan")){
		AddjustCurrentHealth(-12);
		life.text = string.Empty + curHealth;
		Destroy(collision.gameObject);
		blood.active = true;
		yield return new WaitForSeconds(0.7f);
		blood.active = false;
		}
		if((collision.gameObject.tag == "life_Up")){
		// Adds 25 directly, so the maxHealth cap in AddjustCurrentHealth is not applied.
		curHealth += 25;
		life.text = string.Empty + curHealth;
		audio.PlayOneShot(bonus_music);
		}
	}

	public virtual void startExplossion ()
	{
		Instantiate(explossion, transform.position, transform.rotation);
	}

	public virtual void Createlife_Up ()
	{
		int x = 0;
		int y = 4;
		Instantiate( life_Up, new Vector3(x, y, 1.1f) , Quaternion.identity );
	}

	public virtual void bestScore ()
	{
		int score = Score.score;
		if(score > (PlayerPrefs.GetInt("BEST1"))) PlayerPrefs.SetInt("BEST1", score);
	}

	/// <summary>
	/// When called, spawns a life_Up pickup at (0, 4) every 70 seconds, starting after 70.
	/// </summary>
	public virtual void Main ()
	{
		InvokeRepeating("Createlife_Up", 70.0f, 70.0f);
	}
}
