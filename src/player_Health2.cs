/*
 * Manages the player's health and lives. Collisions lower the static curHealth by tag and flash a
 * blood overlay. Update watches for health at or below 0, spends a life, refills health and
 * updates the heart icon. When lives drop below 1, it destroys the player, shows the game-over
 * object and saves the best score. Lives are read from "lives" at start and written to "LIVES2"
 * every frame.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;

[System.Serializable]
public class player_Health2 : MonoBehaviour {
	
	public bool showGameOverScreen;
	public bool isNotDead;
	public float maxHealth;
	public GameObject explossion;
	public GameObject player;
	public GUIStyle bgImage;
	public GUIStyle fgImage;
	public Vector3 myTransform;
	public int lives;
	public GUIStyle text;
	public Transform life_Up;
	public GUITexture blood;
	public GUIText life;
	public GUITexture heart;
	public Texture2D[] heart_array;
	public AudioClip bonus_music;
	public GameObject gameover1;
	float x;
	float y;
	Vector2 resolution;
	
	public player_Health2() {
		showGameOverScreen = true;
		isNotDead = true;
		maxHealth = 100;
		lives = 3;
	}
	
	[System.NonSerialized]
	public static float curHealth = 100;
	
	public virtual void Start() {
		resolution = new Vector2(Screen.width, Screen.height);
		x = Screen.width/1366f;
		y = Screen.height/768f;
		lives = PlayerPrefs.GetInt("lives");
		curHealth = 100;
	}
	
	public virtual void Update() {
		// Only counts 3 and 4 are mapped here; counts 2 and 1 get their textures when a life is
		// lost below.
		if(lives == 3) {
			heart.texture = heart_array[3];
		}
		if(lives == 4) {
			heart.texture = heart_array[4];
		}
		// Handles one lost life per frame in which health is spent: with 3 lives and health at -2,
		// lives becomes 2, health 100, and heart_array[0] is shown.
		if(curHealth <= 0) {
			lives --;
			curHealth = 100;
			life.text = (string.Empty + curHealth);
			GameObject cam1 = GameObject.Find("Camera");
			cam1.animation.Play("Cam");
			if(lives == 2) {
				heart.texture = heart_array[0];
			}
			if(lives == 1) {
				heart.texture = heart_array[1];
			}
			if(lives < 1) {
				curHealth = 0;
				life.text = (string.Empty + curHealth);
				heart.texture = heart_array[2];
				player = GameObject.Find("Player");
				GameObject.Destroy(this.gameObject);
				startExplossion();
				gameover1.active = true;
				GameObject.Find("Player_Heli").SendMessage("stopAudio");
				Debug.Log("audiostop");
				PlayerPrefs.SetInt("fire", 0);
				PlayerPrefs.SetInt("2nd", 0);
				bestScore();
			}
		}
		// Recomputes the 1366 by 768 scale factors only when the screen size changes.
		if(Screen.width != resolution.x || Screen.height != resolution.y) {
			resolution = new Vector2(Screen.width, Screen.height);
			x = resolution.x/1366f;
			y = resolution.y/768f;
		}
		PlayerPrefs.SetInt("LIVES2", lives);
	}
	
	public virtual void OnGUI() {
	}
	
	public virtual void AddjustCurrentHealth(float adj) {
		curHealth += adj;
		if(curHealth > maxHealth) {
			curHealth = maxHealth;
		}
	}
	
	/// <summary>
	/// Unity runs this as a coroutine, so the blood overlay stays on for 0.7 seconds, or 0.1 for
	/// "bossLazer", without blocking other code.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag == "enemyLazer") {
			AddjustCurrentHealth(-3.00f);
			life.text = (string.Empty + curHealth);
			GameObject.Destroy(collision.gameObject);
			blood.active = true;
			yield return new WaitForSeconds(0.7f);
			blood.active = false;
		}
		if(collision.gameObject.tag == "bossLazer") {
			AddjustCurrentHealth(-8.00f);
			life.text = (string.Empty + curHealth);
			GameObject.Destroy(collision.gameObject);
			blood.active = true;
			yield return new WaitForSeconds(0.1f);
			blood.active = false;
		}
		if(collision.gameObject.tag == "enemy") {
			AddjustCurrentHealth(-8.00f);
			life.text = (string.Empty + curHealth);
			GameObject.Destroy(collision.gameObject);
			blood.active = true;
			yield return new WaitForSeconds(0.7f);
			blood.active = false;
		}
		if(collision.gameObject.tag == "tweenPlan") {
			AddjustCurrentHealth(-10.00f);
			life.text = (string.Empty + curHealth);
			GameObject.Destroy(collision.gameObject);
			blood.active = true;
			yield return new WaitForSeconds(0.7f);
			blood.active = false;
		}
		if(collision.gameObject.tag == "life_Up") {
			// Adds directly rather than through AddjustCurrentHealth, so the maxHealth cap does
			// not apply: 95 becomes 115.
			curHealth += 20;
			life.text = (string.Empty + curHealth);
			audio.PlayOneShot(bonus_music);
		}
	}
	
	public virtual void killPlayer() {
		// Removes only the player_script component and leaves the object itself in place.
		GameObject.Destroy(GetComponent(typeof(player_script)));
	}
	
	public virtual void startExplossion() {
		float xPos;
		float yPos;
		xPos = transform.position.x;
		yPos = transform.position.y;
		Instantiate(explossion, transform.position, transform.rotation);
	}
	
	public virtual void Createlife_Up() {
		int x;
		x = 0;
		int y;
		y = 4;
		// Spawns the life_Up pickup at the fixed point (0, 4, 1.1); these locals shadow the scale
		// fields.
		Instantiate(this.life_Up, new Vector3(x, y, 1.1f), Quaternion.identity);
	}
	
	public virtual void bestScore() {
		int currentScore;
		currentScore = Score.score;
		if(currentScore > PlayerPrefs.GetInt("BEST2")) {
			PlayerPrefs.SetInt("BEST2", currentScore);
		}
	}
	
	public virtual void Main() {
		// Once Main runs, Createlife_Up repeats every 70 seconds, the first time after 70 seconds.
		InvokeRepeating("Createlife_Up", 70.00f, 70.00f);
	}
}
