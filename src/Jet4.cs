using UnityEngine;

/// <summary>
/// Enemy jet that fires three lasers at once on one timer.
/// </summary>
[System.Serializable]
public class Jet4: MonoBehaviour
{
    //speed of enemies
    public float speed = 5.0f;
    
    //jet lazers
    public Transform Jet2Lazer;
    /// <summary>
    /// Right-side laser, offset +0.5 x, +0.15 y.
    /// </summary>
    public Transform Jet2Lazer1;
    /// <summary>
    /// Left-side laser, mirror of the right.
    /// </summary>
    public Transform Jet2Lazer2;
    
    //Seconds between shots
    public float  fireRate = 0.5f;
    
    
    
    //for enemy lazer
    // when the next shot will be allowed
    public float  nextEnemyShot = 0.1f;
    
    //enemy clone to be instantiated
    public GameObject enemy;
    
    // The amount of movement in units before the player can move again.
    public float moveThreshold;
    
    /// <summary>
    /// Empty; the jet does not move itself in the shown code.
    /// </summary>
    public virtual void  Start()
    {
    }
    
    /// <summary>
    /// The timer starts at 0.1 s, so the first volley comes almost at once.
    /// </summary>
    public virtual void  Update()
    {
        //center lazer
        if (Time.time >= nextEnemyShot) {
            //instantiaite lazer from the jet
            Instantiate(Jet2Lazer, new Vector3(transform.position.x, transform.position.y - .6f, 1.0f), Quaternion.identity);
            // All three lasers share this one timer.
            nextEnemyShot = Time.time + fireRate;
            //side lazers
            Instantiate(Jet2Lazer1, new Vector3(transform.position.x + .5f, transform.position.y + .15f, 1.0f), Quaternion.identity);
            // Same value again; the volley still fires once per period.
            nextEnemyShot = Time.time + fireRate;
            // Left side mirrors right.
            Instantiate(Jet2Lazer2, new Vector3(transform.position.x - .5f, transform.position.y + .15f, 1.0f), Quaternion.identity);
            // Next volley after fireRate, 0.5 s by default.
            nextEnemyShot = Time.time + fireRate;
        }
    }
    
    /// <summary>
    /// Empty; nothing is run here.
    /// </summary>
    public virtual void  Main()
    {
    }
}
