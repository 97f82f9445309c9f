using UnityEngine;

/// <summary>
/// Boss that fires two center lasers and two side lasers, each pair on its own timer.
/// </summary>
[System.Serializable]
public class Boss4: MonoBehaviour
{
    //speed of enemies
    public float speed = 5.0f;
    
    //bosslazer1
    public Transform centerLazer;
    public Transform centerLazer1;
    
    //Seconds between shots
    public float  fireRate = 0.5f;
    
    // when the next shot will be allowed
    public float  nextShot = 0.1f;
    
    //side lazers
    public Transform SideLazer;
    public Transform sideLazer1;
    
    
    //for enemy lazer
    //Seconds between shots
    public float efireRate = 0.5f;
    
    // when the next shot will be allowed
    public float  nextEnemyShot = 0.1f;
    
    //enemy clone to be instantiated
    public GameObject enemy;
    
    // The amount of movement in units before the player can move again.
    public float moveThreshold;
    
    //rotate the boss into place
    public virtual void  Start()
    {
        // Fixed Euler rotation that sets the boss's facing when it spawns.
        transform.Rotate(317, 90, 90);
    }
    
    public virtual void  Update()
    {
        //boss center lazer1
        //Time.time ( from time first frame created)
        if (Time.time >= nextShot) {
            //instantiaite lazer from the boss
            Instantiate(centerLazer, new Vector3(transform.position.x - .35f, transform.position.y - .8f, 1.0f), Quaternion.identity);
            // Both lasers of a pair spawn in the same frame; the repeated assignment sets the same
            // next time.
            nextShot = Time.time + fireRate;
			//boss center  lazer2
			Instantiate(centerLazer1, new Vector3(transform.position.x - .06f, transform.position.y - .8f, 1.0f), Quaternion.identity);
            // At most one pair per frame, so a fireRate below the frame time fires once per frame.
            nextShot = Time.time + fireRate;
        }
        
        
        //boss side lazer for left 
        if (Time.time >= nextEnemyShot) {
            //instantiaite lazer from the boss
            Instantiate(SideLazer, new Vector3(transform.position.x - .69f, transform.position.y - .5f, 1.0f), Quaternion.identity);
            // Side lasers use their own rate efireRate, independent of the center lasers.
            nextEnemyShot = Time.time + efireRate;
			//boss side lazer for right
			 Instantiate(sideLazer1, new Vector3(transform.position.x + .29f, transform.position.y - .5f, 1.0f), Quaternion.identity);
            nextEnemyShot = Time.time + efireRate;
        }
    }
    
    //start function  automatically loads
    public virtual void  Main()
    {
    }
}
