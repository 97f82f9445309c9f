/*
 * Tracks one enemy's health in a static value that other scripts read, and draws a scaled health
 * bar. Laser and booster hits lower the health. When it first reaches zero or below, the enemy is
 * destroyed and the level-end sequence runs: an explosion, a camera animation, an interstitial ad
 * load, the mission panel, stopping the player audio, saving the best score and unlocking levels.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class Enemy_Health1 : MonoBehaviour
{
	public float maxHealth = 100;
	public float healthBarLength ;
	public bool isNotDead = true;
	public bool showGameOverScreen = true;
	
	public GameObject explossion;
	public GameObject Boss;
	
	public GUIStyle bgImage;
	public GUIStyle fgImage;
	 /// <summary>
	 /// Static, so every instance shares one value, and Start resets it to 100.
	 /// </summary>
	 public static float curHealth = 100;
	
	float x,y;
	Vector2 resolution;

	// Use this for initialization
	void Start () {
	 	resolution.x = Screen.width;
     	resolution.y = Screen.height;
		// Scale factors against a 1366 by 768 layout, so the bar keeps its place and size on other
		// screens.
		x = Screen.width/1366.0f;
		y = Screen.height/768.0f;
	 
	   curHealth  = 100;
	
		
	}
	// Update is called once per frame
	void Update () {
	}
	
	void FixedUpdate(){
	
}
	
	void OnGUI()	{

	GUI.Box(new Rect(920*x,((Screen.height/2-120)* y) ,100 * x , 200 * y),string.Empty,bgImage);
			
			// The foreground height grows with damage: at 70 of 100 health it is 2 times 30, which
			// is 60 units, filling the 200-unit background once health is gone.
			GUI.Box(new Rect(920 * x, ((Screen.height / 2 - 120) * y), 100 * x , (2 * (maxHealth - curHealth)) * y ), curHealth + "/" + maxHealth, fgImage);	
	}
	
	 /// <summary>
	 /// Only the upper end is clamped, so health can drop below zero, which bossLazer checks for.
	 /// </summary>
	 public void AddjustCurrentHealth(float adj)
    {
    	curHealth += adj;
    	if(curHealth > maxHealth) curHealth = maxHealth;
    	if(maxHealth < 1)maxHealth = 1;
    	}
	
	void OnCollisionEnter (Collision collision)
	{	
	
	
		if (collision.gameObject.tag == "lazer") {
		
			AddjustCurrentHealth (-2);		
						}
		 if (collision.gameObject.tag == "booster") {
	
				AddjustCurrentHealth (-10);   
						}
		// isNotDead keeps the death sequence from running again on later collisions in the same
		// frame.
		if (curHealth <= 0 && isNotDead)
		{
			 isNotDead = false;
			 Boss=GameObject.Find("BossEnemy");
			 // Destroy takes effect at the end of the frame, so the calls below still run on this
			 // object.
			 Destroy(gameObject);
			float x = transform.position.x;
			float y = transform.position.y;
		
			Instantiate(explossion, transform.position, transform.rotation);
			
			GameObject camera = GameObject.Find("Camera");
			
			camera.animation.Play("Cam");
			
			AdmobAdds.Load_Interstitial();
			
			
			
			
			GameObject mission = GameObject.FindWithTag("mission");
			
			Debug.Log(mission.tag);
			
			mission.animation.Play("slideDown");
			
			// SendMessage calls stopAudio on whatever component of Player_Heli defines it.
			GameObject.Find("Player_Heli").SendMessage("stopAudio");
			
			Debug.Log("audiostop");
			
			
			bestScore();
			
			// Records the highest level beaten; replaying an earlier level keeps it.
			if (Application.loadedLevelName == "Level1") {
				PlayerPrefs.SetInt ("unlocked", Mathf.Max(1, PlayerPrefs.GetInt("unlocked")));
			} 
			else if (Application.loadedLevelName == "Level2")
			{
				PlayerPrefs.SetInt ("unlocked",Mathf.Max(2, PlayerPrefs.GetInt("unlocked")));
			}
			else if (Application.loadedLevelName == "Level3")
			{
				PlayerPrefs.SetInt ("unlocked",Mathf.Max(3, PlayerPrefs.GetInt("unlocked")));
			}
			else if (Application.loadedLevelName == "Level4")
			{
				PlayerPrefs.SetInt ("unlocked",Mathf.Max(4, PlayerPrefs.GetInt("unlocked")));
			}
			   }
		
	}

	/// <summary>
	/// Waits 0.8 seconds, then loads the level-select scene.
	/// </summary>
	public IEnumerator wait()
	{
			yield return new WaitForSeconds(0.8f);
			Debug.Log("wait");
				int i=selection.LevelIndex;
				 Application.LoadLevel("SelectLevel");
	}
	public void bestScore()
	{
		
		int tempScore = Score.score;
		
        // Only a strictly higher score is written, so a tie leaves BEST1 as it is.
        if (tempScore > PlayerPrefs.GetInt("BEST1"))
        {
            PlayerPrefs.SetInt("BEST1", tempScore);
        }
   }
}
