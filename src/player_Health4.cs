/*
 * Keeps the player's health in a static value and tracks a lives counter loaded from PlayerPrefs.
 * Collisions change health and briefly show the blood overlay. Update notices health at or below
 * zero, spends a life, refills health to 100 and swaps the heart texture. After the last life it
 * shows the game-over object, stops the player's audio, clears the fire and 2nd flags and records
 * the best score. GUI scale factors follow a 1366×768 layout and are recomputed when the screen
 * size changes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class player_Health4 : MonoBehaviour
{
	public bool showGameOverScreen = true;
	public bool isNotDead = true;
	public float maxHealth = 100;
	public GameObject explossion;
	public GameObject player;
	public GUIStyle bgImage;
	public GUIStyle fgImage;
	[System.NonSerialized]
	public static float curHealth = 100;
	public Vector3 myTransform;
	public int lives = 3;
	public GUIStyle text;
	public Transform life_Up;
	public GUITexture blood;
	public GUIText life;
	public GUITexture heart;
	public Texture2D[] heart_array;
	public AudioClip bonus_music;
	public GameObject gameover1;
	private float x;
	private float y;
	private Vector2 resolution;
	
	public virtual void  Start ()
	{
		resolution = new Vector2(Screen.width, Screen.height);
		x = (Screen.width / 1366.0f);
		y = (Screen.height / 768.0f);
		// Lives come only from the saved lives key; if that key was never set this reads 0, and
		// the first loss of health then goes straight to game over.
		lives = PlayerPrefs.GetInt("lives");
		curHealth = 100;
	}
	
	public virtual void  Update ()
	{
		if (!(curHealth > 0))
		{
			// For example, 3 → 2 shows heart_array[0], 2 → 1 shows heart_array[1], and reaching 0
			// shows heart_array[2] and ends the game.
			lives--;
			curHealth = 100;
			life.text = "" + curHealth;
			GameObject camera = GameObject.Find("Camera");
			camera.animation.Play("Cam");
			if (lives == 2)
			{
				heart.texture = heart_array[0];
			}
			if (lives == 1)
			{
				heart.texture = heart_array[1];
			}
			if (lives < 1)
			{
				curHealth = 0;
				life.text = "" + curHealth;
				heart.texture = heart_array[2];
				player = GameObject.Find("Player");
				Destroy(gameObject);
				startExplossion();
				gameover1.active = true;
				GameObject.Find("Player_Heli").SendMessage("stopAudio");
				Debug.Log("audiostop");
				PlayerPrefs.SetInt("fire" , 0);
				PlayerPrefs.SetInt("2nd" , 0);
				bestScore();
			}
		}
		// Keeps x and y in line with the current screen; for example, 2732×1536 gives 2.0 for
		// both.
		if ((Screen.width != resolution.x) || (Screen.height != resolution.y))
		{
			resolution = new Vector2(Screen.width, Screen.height);
			x = (resolution.x / 1366.0f);
			y = (resolution.y / 768.0f);
		}
	}
	
	public virtual void  OnGUI ()
	{
	}
	
	public virtual void  AddjustCurrentHealth ( float adj  )
	{
		curHealth += adj;
		if (curHealth > maxHealth)
		{
			curHealth = maxHealth;
		}
	}
	
	/// <summary>
	/// Unity runs this as a coroutine, so each damage branch can show the blood overlay and hide it
	/// after a wait: 0.7 s, or 0.1 s for boss shots.
	/// </summary>
	public virtual IEnumerator  OnCollisionEnter ( Collision collision  )
	{
		if (collision.gameObject.tag == "enemyLazer")
		{
			// Damage per hit is 3, 6, 8 or 10 by tag; from 100, the 34th enemyLazer hit takes
			// health to -2, and Update then spends a life.
			AddjustCurrentHealth(-3);
			life.text = "" + curHealth;
			Destroy(collision.gameObject);
			blood.active = true;
			yield return new WaitForSeconds(0.7f);
			blood.active = false;
		}
		if (collision.gameObject.tag == "bossLazer")
		{
			AddjustCurrentHealth(-6);
			life.text = "" + curHealth;
			Destroy(collision.gameObject);
			blood.active = true;
			yield return new WaitForSeconds(0.1f);
			blood.active = false;
		}
		if (collision.gameObject.tag == "enemy")
		{
			AddjustCurrentHealth(-8);
			life.text = "" + curHealth;
			Destroy(collision.gameObject);
			blood.active = true;
			yield return new WaitForSeconds(0.7f);
			blood.active = false;
		}
		if (collision.gameObject.tag == "tweenPlan")
		{
			AddjustCurrentHealth(-10);
			life.text = "" + curHealth;
			Destroy(collision.gameObject);
			blood.active = true;
			yield return new WaitForSeconds(0.7f);
			blood.active = false;
		}
		if (collision.gameObject.tag == "life_Up")
		{
			// This pickup adds 20 directly rather than going through AddjustCurrentHealth, so
			// health can exceed maxHealth.
			player_Health4.curHealth += 20;
			life.text = "" + curHealth;
			audio.PlayOneShot(bonus_music);
		}
	}
	
	public virtual void  killPlayer ()
	{
		Destroy(GetComponent(typeof(player_script)));
	}
	
	public virtual void  startExplossion ()
	{
		float x = transform.position.x;
		float y = transform.position.y;
		Instantiate(explossion, transform.position, transform.rotation);
	}
	
	public virtual void  Createlife_Up ()
	{
		int x = -0;
		int y = 4;
		Instantiate(life_Up, new Vector3(x, y, 1.1f), Quaternion.identity);
	}
	
	public virtual void  bestScore ()
	{
		int score = Score.score;
		if (score > PlayerPrefs.GetInt("BEST4"))
		{
			PlayerPrefs.SetInt("BEST4", score);
		}
	}
	
	public virtual void  Main ()
	{
		// When Main runs, a life_Up pickup spawns at (0, 4, 1.1) after 60 s and then every 40 s.
		InvokeRepeating("Createlife_Up", 60.0f, 40.0f);
	}
}
