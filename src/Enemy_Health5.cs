/*
 * Tracks the boss's health in a static value, draws it as a bar laid out for a 1366×768 screen,
 * and runs the level-won sequence once hits bring it to zero. Collisions subtract health through
 * AddjustCurrentHealth. The first collision that leaves health at or below zero plays the camera
 * and mission-complete animations and stops the player's audio. It also adds 1000 to Score.score,
 * records the best score and raises the saved level unlock.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class Enemy_Health5 : MonoBehaviour
{
	public float maxHealth = 100;
	[System.NonSerialized]
	public static float curHealth = 100;
	public float healthBarLength;
	public bool isNotDead = true;
	public bool showGameOverScreen = true;
	public GameObject explossion;
	public GameObject Boss;
	public GUIStyle bgImage;
	public GUIStyle fgImage;
	private float x;
	private float y;
	private Vector2 resolution;
	
	public virtual void  Start ()
	{
		resolution = new Vector2(Screen.width, Screen.height);
		// Scale factors relative to a 1366×768 layout; for example, a 683×384 screen gives x = y =
		// 0.5, which halves every GUI rect below.
		x = (Screen.width / 1366.0f);
		y = (Screen.height / 768.0f);
		curHealth = maxHealth;
	}
	
	public virtual void  Update ()
	{
	}
	
	public virtual void  FixedUpdate ()
	{
	}
	
	public virtual void  OnGUI ()
	{
		GUI.Box(new Rect(920 * x, ((Screen.height / 2) - 120) * y, 100 * x, 200 * y), string.Empty, bgImage);
		// The foreground box grows as health falls, 2 units for each missing point: at 70 of 100
		// it is 60 units tall, and at 0 it fills the 200-unit background.
		GUI.Box(new Rect(920 * x, ((Screen.height / 2) - 120) * y, 100 * x, (2 * (maxHealth - curHealth)) * y), curHealth + "/" + maxHealth, fgImage);
	}
	
	public virtual void  AddjustCurrentHealth ( float adj  )
	{
		// A positive adj heals and a negative one damages; only the upper bound is clamped, so
		// health can drop below zero.
		curHealth += adj;
		if (curHealth > maxHealth)
		{
			curHealth = maxHealth;
		}
		if (maxHealth < 1)
		{
			maxHealth = 1;
		}
	}
	
	public virtual void  OnCollisionEnter ( Collision collision  )
	{
		if (collision.gameObject.tag == "lazer")
		{
			AddjustCurrentHealth(-1.5f);
		}
		if (collision.gameObject.tag == "booster")
		{
			AddjustCurrentHealth(-10);
		}
		// Checked after every collision, so the win sequence runs once, on the hit that brings
		// health to zero or below.
		if (!(curHealth > 0) && isNotDead)
		{
			isNotDead = false;
			this.Boss = GameObject.Find("BossEnemy");
			Destroy(gameObject);
			float x = transform.position.x;
			float y = transform.position.y;
			Instantiate(explossion, transform.position, transform.rotation);
			GameObject camera = GameObject.Find("Camera");
			camera.animation.Play("Cam");
			GameObject Missioncomplete = GameObject.FindWithTag("mission");
			Debug.Log(Missioncomplete.tag);
			Missioncomplete.animation.Play("slideDown");
			GameObject.Find("Player_Heli").SendMessage("stopAudio");
			Debug.Log("audiostop");
			Score.score += 1000;
			bestScore();
			if (Application.loadedLevelName == "Level1")
			{
				// Mathf.Max keeps the stored unlock level from going down when an earlier level is
				// replayed; a missing key reads as 0.
				PlayerPrefs.SetInt("unlocked" , Mathf.Max(1, PlayerPrefs.GetInt("unlocked")));
			}
			else if (Application.loadedLevelName == "Level2")
			{
				PlayerPrefs.SetInt("unlocked" , Mathf.Max(2, PlayerPrefs.GetInt("unlocked")));
			}
			else if (Application.loadedLevelName == "Level3")
			{
				PlayerPrefs.SetInt("unlocked" , Mathf.Max(3, PlayerPrefs.GetInt("unlocked")));
			}
			else if (Application.loadedLevelName == "Level4")
			{
				PlayerPrefs.SetInt("unlocked" , Mathf.Max(4, PlayerPrefs.GetInt("unlocked")));
			}
		}
	}
	
	public virtual IEnumerator  wait ()
	{
		yield return new WaitForSeconds(0.8f);
		Debug.Log("wait");
		int i = selection.LevelIndex;
		Application.LoadLevel("SelectLevel");
	}
	
	public virtual void  bestScore ()
	{
		int score = Score.score;
		// BEST5 is overwritten only by a strictly higher score.
		if (score > PlayerPrefs.GetInt("BEST5"))
		{
			PlayerPrefs.SetInt("BEST5", score);
		}
	}
	
	public virtual void  Main ()
	{
	}
}
