using UnityEngine;
using System.Collections;

/// <summary>
/// Player health, lives, damage display and game-over handling for this level. curHealth is static,
/// so every instance and other scripts share one value and it survives scene loads until Start
/// resets it.
/// </summary>
[System.Serializable]
public class player_Health3: MonoBehaviour
{
    //player curret health
    public static float curHealth = 100;
    //player max health
    public bool showGameOverScreen = true;
    /// <summary>
    /// isNotDead, showGameOverScreen, myTransform, x and y are set or declared here but never read
    /// in the shown code.
    /// </summary>
    public bool isNotDead = true;
    public float maxHealth = 100;
    public GameObject explossion;
    //players object
    public GameObject player;
    public GUIStyle bgImage;
    public GUIStyle fgImage;
    //screen scale factors
    private float x;
    private float y;
    public Vector3 myTransform;
    private Vector2 resolution;
    
    //lives
    public int lives = 3;
    
    //lable lives
    public GUIStyle text;
    
    /// <summary>
    /// Prefab spawned by Createlife_Up at a fixed spot; picking it up adds 20 health.
    /// </summary>
    public Transform life_Up;
    
    //screen blood
    public GUITexture blood;
    
    //health display
    public GUIText life;
    
    // heart for lives
    public GUITexture heart;
    
    //heart textures
    public Texture2D[] heart_array;
	
	//audio when life up
	public AudioClip bonus_music;
    
    //gameover page
    public GameObject gameover1;
    
    /// <summary>
    /// Lives come from PlayerPrefs key "lives"; if that key was never saved GetInt returns 0, and
    /// the first death then drops lives below 1 and ends the game.
    /// </summary>
    public virtual void  Start()
    {
        // Scale factors are relative to a 1366x768 reference screen, e.g. 683x384 gives x = y =
        // 0.5.
        resolution = new Vector2(Screen.width, Screen.height);
        x = Screen.width / 1366f;
        y = Screen.height / 768f;
        //get lives
        lives = PlayerPrefs.GetInt("lives");
        //reset player
        curHealth = 100;   
    }
    
    /// <summary>
    /// Each frame, zero or negative health costs one life and refills health to 100 before the
    /// lives check, so only one life is lost per frame.
    /// </summary>
    public virtual void  Update()
    {
        //when no health player dies
        if (curHealth <= 0) {
            //reduce lives
            lives--;
            //reset curr health
            curHealth = 100;
            life.text = "" + curHealth;
            //camera shake animaiton when player dies
            GameObject tempCamera = GameObject.Find("Camera");
            // Needs an object named "Camera" with a legacy Animation holding a clip "Cam"; Find
            // returns null otherwise and this line throws.
            tempCamera.animation.Play("Cam");
            
            //checks lives post destroying player
            if (lives == 2) {
                // heart_array must hold at least three textures: index 0 for two lives, 1 for one,
                // 2 for none.
                heart.texture = heart_array[0];
            }
            if (lives == 1) {
                heart.texture = heart_array[1];
            }
            //gameover for lives
            if (lives < 1) {
                // Health is forced back to 0 here so the display shows 0 instead of the refilled
                // 100.
                curHealth = 0;
                life.text = "" + curHealth;
                heart.texture = heart_array[2];
                // player is assigned but not used afterwards in this method.
                player = GameObject.Find("Player");
                //destroy player
                Destroy(gameObject);
                
                //call explosion
                startExplossion();
                
                //bring gameover box
                gameover1.active = true;
                //stop audio
                GameObject.Find("Player_Heli").SendMessage("stopAudio");
                // The call above throws if no object named "Player_Heli" exists, and the steps
                // after it would not run.
                Debug.Log("audiostop");
                //set fire for from scracth level
                PlayerPrefs.SetInt("fire", 0);
                // Both flags are cleared so the next run starts without carried-over fire state.
                PlayerPrefs.SetInt("2nd", 0);
                //best for total score board
                bestScore();
        
            }            
        }
        //resize using screen width
        if (Screen.width != resolution.x || Screen.height != resolution.y) {
            resolution = new Vector2(Screen.width, Screen.height);
            x = resolution.x / 1366f;
            y = resolution.y / 768f;
        }
    }
    
    /// <summary>
    /// Empty; the bg/fg styles and scale factors are not drawn here.
    /// </summary>
    public virtual void  OnGUI()
    {
    }
    //AdjustCurrentHealth gives the player's health 
    //parameters: adj integer characters healths such as 5 or 10. it can be positive to increase health or negative to decrease health
    public virtual void  AddjustCurrentHealth(float adj)
    {
        // Only the upper bound is clamped; health can go negative, which Update treats as a death.
        curHealth += adj;
        //if current health is more than max health 
        if (curHealth > maxHealth) {
            //current health is assigned to max health
            curHealth = maxHealth;
        }
    }
    
    
    //called when the player collides with something
    public virtual IEnumerator  OnCollisionEnter(Collision collision)
    {
        //if player it with enemy lazer of energy
        if (collision.gameObject.tag == "enemyLazer") {
            //deduct three energy points
            AddjustCurrentHealth(-3);
            // The display is refreshed after every hit, since nothing else writes life.text on
            // damage.
            life.text = "" + curHealth;
            //destroy the enemies lazer
            Destroy(collision.gameObject);
            
            //show the blood for a stint
            blood.active = true;
            //hide the blood
            yield return new WaitForSeconds(0.7f);
            // Each hit starts its own coroutine, so an earlier one can hide the blood while a
            // newer hit is still showing it.
            blood.active = false;
        }
        //if player it with boss lazer of energy
        if (collision.gameObject.tag == "bossLazer") {
            //Double the points to deduct
            AddjustCurrentHealth(-8);
            // Boss lasers hide the blood after only 0.1 s, shorter than the other hits.
            life.text = "" + curHealth;
            //destroy lazer
            Destroy(collision.gameObject);
            
            //show the blood for a stint
            blood.active = true;
            //hide the blood
            yield return new WaitForSeconds(0.1f);
            blood.active = false;
        }
        // health for player on it with enemy
        if (collision.gameObject.tag == "enemy") {
            // Ramming an enemy costs 8 and destroys that enemy.
            AddjustCurrentHealth(-8);
            life.text = "" + curHealth;
            //destroy enemies
            Destroy(collision.gameObject);
            
            //show the blood for a stint
            blood.active = true;
            //hide the blood
            yield return new WaitForSeconds(0.7f);
            blood.active = false;
        }
        // tweenPlan contact is the heaviest hit, 10 points.
        if (collision.gameObject.tag == "tweenPlan") {
            AddjustCurrentHealth(-10);
            life.text = "" + curHealth;
            //destroy enemies
            Destroy(collision.gameObject);
            
            //show the blood for a stint
            blood.active = true;
            //hide the blood
            yield return new WaitForSeconds(0.7f);
            blood.active = false;
        }
        
        
        //if life up is colideed
        if (collision.gameObject.tag == "life_Up") {
            // Added directly, not through AddjustCurrentHealth, so this can push health above
            // maxHealth, e.g. 95 + 20 = 115.
            curHealth += 20;
            life.text = "" + curHealth;
			//bonus music
            GetComponent<AudioSource>().PlayOneShot(bonus_music);
        }
    }
    
    //killPlayer destroys the player
    public virtual void  killPlayer()
    {
        //remove player script
        Destroy(GetComponent("player_script"));
    }
    
    //startExplossion start the explosion 
    public virtual void  startExplossion()
    {
        // Spawned at this object's pose, read before the object is removed at end of frame.
        Instantiate(explossion, transform.position, transform.rotation);
    }
    
    //Createlife_Up create life up
    public virtual void  Createlife_Up()
    {
        //life Up placement
        Instantiate(life_Up, new Vector3(0, 4, 1.1f), Quaternion.identity); 
    }
    //bestScore saves the score to player prefs
    public virtual void  bestScore()
    {
        //saves score
        var tempScore = Score.score;
        // The best is only replaced when strictly higher; a missing key reads as 0.
        if (tempScore > PlayerPrefs.GetInt("BEST3")) {
            PlayerPrefs.SetInt("BEST3", tempScore);
        }
    }
    
    //start function after seventy seconds and repeat every seventy seconds
    public virtual void  Main()
    {
        // First pickup at 70 s, then every 70 s, only once Main has been called.
        InvokeRepeating("Createlife_Up", 70, 70);
    }
}
