/*
 * Tracks a boss's health in a static field, draws it as a screen-scaled bar, and runs the win
 * sequence when it runs out. Hits tagged "lazer" take 3 and "booster" 8 through
 * AddjustCurrentHealth. The collision handler then checks for death, plays the camera and mission
 * animations, stops the player's audio, saves the best score and raises the unlock level.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class Enemy_Health3 : MonoBehaviour {
	
	public float maxHealth;
	public float healthBarLength;
	public bool isNotDead;
	public bool showGameOverScreen;
	public GameObject explossion;
	public GameObject Boss;
	public GUIStyle bgImage;
	public GUIStyle fgImage;
	float x;
	float y;
	Vector2 resolution;
	
	public Enemy_Health3() {
		maxHealth = 100;
		isNotDead = true;
		showGameOverScreen = true;
	}
	
	[System.NonSerialized]
	public static float curHealth = 100;
	
	public virtual void Start() {
		resolution = new Vector2(Screen.width, Screen.height);
		// Scale factors against a 1366 by 768 layout; on a 2732 by 1536 screen both are 2.
		x = Screen.width/1366f;
		y = Screen.height/768f;
		curHealth = 100;
	}
	
	public virtual void Update() {
	}
	
	public virtual void FixedUpdate() {
	}
	
	public virtual void OnGUI() {
		GUI.Box(new Rect(920 * x, ((Screen.height/2) - 120) * y, 100 * x, 200 * y), string.Empty, bgImage);
		// The filled box grows as health falls, with a height of twice the missing health: 70 of
		// 100 gives 60 units, and zero health fills the 200-unit background.
		GUI.Box(new Rect(920 * x, ((Screen.height/2) - 120) * y, 100 * x, 2 * (maxHealth - curHealth) * y), (curHealth + "/") + maxHealth, fgImage);
	}
	
	/// <summary>
	/// Only the top is capped; negative results pass through, and the death check treats them as
	/// dead.
	/// </summary>
	public virtual void AddjustCurrentHealth(float adj) {
		curHealth += adj;
		if(curHealth > maxHealth) {
			curHealth = maxHealth;
		}
		if(maxHealth < 1) {
			maxHealth = 1;
		}
	}
	
	public virtual void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag == "lazer") {
			AddjustCurrentHealth(-3.00f);
		}
		if(collision.gameObject.tag == "booster") {
			AddjustCurrentHealth(-8.00f);
		}
		// Checked on every collision, so the death steps run once, on the first hit that takes
		// health to 0 or below.
		if(curHealth <= 0 && isNotDead) {
			isNotDead = false;
			Boss = GameObject.Find("BossEnemy");
			// Destroy takes effect after this frame's updates, so the transform can still be read
			// for the explosion below.
			GameObject.Destroy(this.gameObject);
			float xPos;
			float yPos;
			xPos = transform.position.x;
			yPos = transform.position.y;
			Instantiate(explossion, transform.position, transform.rotation);
			GameObject cam2 = GameObject.Find("Camera");
			cam2.animation.Play("Cam");
			GameObject mission = GameObject.FindWithTag("mission");
			Debug.Log(mission.tag);
			mission.animation.Play("slideDown");
			GameObject.Find("Player_Heli").SendMessage("stopAudio");
			Debug.Log("audiostop");
			bestScore();
			// Raises "unlocked" to the number of the level just beaten, by scene name; other
			// scenes change nothing.
			if(Application.loadedLevelName == "Level1") {
				PlayerPrefs.SetInt("unlocked", Mathf.Max(1, PlayerPrefs.GetInt("unlocked")));
			}
			else if(Application.loadedLevelName == "Level2") {
				PlayerPrefs.SetInt("unlocked", Mathf.Max(2, PlayerPrefs.GetInt("unlocked")));
			}
			else if(Application.loadedLevelName == "Level3") {
				PlayerPrefs.SetInt("unlocked", Mathf.Max(3, PlayerPrefs.GetInt("unlocked")));
			}
			else if(Application.loadedLevelName == "Level4") {
				PlayerPrefs.SetInt("unlocked", Mathf.Max(4, PlayerPrefs.GetInt("unlocked")));
			}
		}
	}
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a missing key, so the first positive score is stored under
	/// "BEST3".
	/// </summary>
	public virtual void bestScore() {
		int currentScore;
		currentScore = Score.score;
		if(currentScore > PlayerPrefs.GetInt("BEST3")) {
			PlayerPrefs.SetInt("BEST3", currentScore);
		}
	}
	
	public virtual void Main() {
	}
}
