using UnityEngine;
using System.Collections;

/// <summary>
/// Boss health, its health bar, and the win sequence that saves best score and level unlock.
/// curHealth is static and shared by every instance.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class Enemy_Health4: MonoBehaviour
{
    //enemy current health
    public static float curHealth = 100;
    //enemy max health
    public float maxHealth = 100;
    //used car health
    public float healthBarLength;
    //end screen
    public bool isNotDead = true;
    //used to show endscreen
    public bool showGameOverScreen = true;
    //clone for explossion
    public GameObject explossion;
    // boss clone instantion
    public GameObject Boss;
    /// <summary>
    /// Styles for the bar's background and fill.
    /// </summary>
    public GUIStyle bgImage;
    public GUIStyle fgImage;
    //screen scale factors
    private float x;
    /// <summary>
    /// Scale factors relative to 1366x768.
    /// </summary>
    private float y;
    /// <summary>
    /// Stored but never compared in this class, so x and y keep their Start values after a resize.
    /// </summary>
    private Vector2 resolution;
    
    
    /// <summary>
    /// Scale is computed once here.
    /// </summary>
    public virtual void  Start()
    {
        //responsive location assignment
        resolution = new Vector2(Screen.width, Screen.height);
        x = Screen.width / 1366f;
        y = Screen.height / 768f;
        curHealth = maxHealth;
    }
    
    /// <summary>
    /// Empty; health changes only happen on collisions.
    /// </summary>
    public virtual void  Update()
    {
    }
    //draws the enemy health bar
    public virtual void  OnGUI()
    {
        // The top offset and the size are multiplied by the scale, so the top grows with the
        // square of screen height.
        GUI.Box(new Rect(920 * x, (Screen.height / 2 - 120) * y, 100 * x, 200 * y), "", bgImage);
        // Fill height is 2 px per lost point, e.g. 40 lost of 100 fills 80 of the 200-px box.
        GUI.Box(new Rect(920 * x, (Screen.height / 2 - 120) * y, 100 * x, 2 * (maxHealth - curHealth) * y), curHealth + "/" + maxHealth, fgImage);
    }
    //AdjustCurrentHealth gives the player's health 
    //parameters: adj integer characters healths such as 5 or 10. it can be positive to increase health or negative to decrease health
    public virtual void  AddjustCurrentHealth(float adj)
    {
        //enemies current health 
        curHealth += adj;
        //if enemmies has  curent health more than max health
        if (curHealth > maxHealth) {
            //enemies current health will be 
            curHealth = maxHealth;
            
        }
        //if max health less than one 
        if (maxHealth <= 1) {
            //max health will be one 
            maxHealth = 1;
        }
    }
    
    
    //on collision collider with more than one coliders
    public virtual void  OnCollisionEnter(Collision collision)
    {
        // enemies lazer collision
        if (collision.gameObject.tag == "lazer") {
            //deduct two energy points
            AddjustCurrentHealth(-2);
        }
        //boosters from players
        if (collision.gameObject.tag == "booster") {
            //deduct ten energy points
            AddjustCurrentHealth(-10);
        }
        
        
        
        
        //check if the enemy is dead
        if (curHealth <= 0 && isNotDead) {
            isNotDead = false;
            //find and assign 
            Boss = GameObject.Find("BossEnemy");
            
            
            //destroys instatiated enemies
            Destroy(gameObject);
            
            //explossion for instantiated enemies on trigger
            Instantiate(explossion, transform.position, transform.rotation);
            
            
            
            //shaking camera aniamtion called
            GameObject tempCamera = GameObject.Find("Camera");
            // Throws if no object named "Camera" with clip "Cam" exists.
            tempCamera.animation.Play("Cam");
            
            //show cutscene called
            GameObject mission = GameObject.FindWithTag("mission");
            // FindWithTag returns null without an object tagged "mission", and this line then
            // throws.
            Debug.Log(mission.tag);
            // Needs a legacy Animation clip "slideDown4" on that object.
            mission.animation.Play("slideDown4");
            
            //stops audio when gameover
            GameObject.Find("Player_Heli").SendMessage("stopAudio");
            // The steps below, best score and unlock, only run if the calls above did not throw.
            Debug.Log("audiostop");
            
            
            //save best score
            bestScore();
            //levle unlocks 
            if (Application.loadedLevelName == "Level1") {
                // Unlock only rises, so replaying an earlier level keeps a higher saved unlock.
                PlayerPrefs.SetInt("unlocked", Mathf.Max(1, PlayerPrefs.GetInt("unlocked")));
            } else if (Application.loadedLevelName == "Level2") {
                PlayerPrefs.SetInt("unlocked", Mathf.Max(2, PlayerPrefs.GetInt("unlocked")));
            } else if (Application.loadedLevelName == "Level3") {
                PlayerPrefs.SetInt("unlocked", Mathf.Max(3, PlayerPrefs.GetInt("unlocked")));
            } else if (Application.loadedLevelName == "Level4") {
                PlayerPrefs.SetInt("unlocked", Mathf.Max(4, PlayerPrefs.GetInt("unlocked")));
            }
        }
            
    }
    
    
    //wait seconds - hide seconds
    public virtual IEnumerator  wait()
    {
        //wait for 0.8 seconds
        yield return new WaitForSeconds(0.8f);
        // wait is never started in this class, so this scene load only happens if something else
        // starts it.
        Debug.Log("wait");
        
        // Returns to the level select after 0.8 s.
        Application.LoadLevel("SelectLevel");
    }
    //best score checking by comparing
    public virtual void  bestScore()
    {
        // Saved under BEST4; only a strictly higher score replaces it.
        var tempScore = Score.score;
        //if the current score is more than player prefs
        if (tempScore > PlayerPrefs.GetInt("BEST4")) {
            //then assine high score
            PlayerPrefs.SetInt("BEST4", tempScore);
        }
    }
    
    //scripts to be called immediatley
    public virtual void  Main()
    {
    }
}
