using UnityEngine;

/// <summary>
/// Player laser tilted +12 degrees; mirrors Dlazer, which tilts -12.
/// </summary>
[System.Serializable]
public class DLazer1: MonoBehaviour
{
    // The speed in units per second the object will move.
    public float speed = 5.0f;
    //explossion clone
    public GameObject explossion;
    
    public virtual void  Start()
    {
        //3D correction
        transform.Rotate(0, 0, 12);
        //speed increase
        if (Application.loadedLevelName == "Level4") {
            // Level4 adds 3 units per second, e.g. the default 5 becomes 8.
            speed = speed + 3;
        }
        
    }
    
    public virtual void  Update()
    {
        //updated time
        transform.Translate(new Vector3(0, speed * Time.deltaTime, 0));
        //destroy instantiated object after ten seconds
        Destroy(gameObject, 10);
    }
    
    //onCollisionEnter when object with other weapton or obstacles
    public virtual void  OnCollisionEnter(Collision collision)
    {
        //upper wall
        if (collision.gameObject.tag == "upper") {
            // Walls, pickups and boosts just absorb the shot with no score.
            Destroy(gameObject);
        }
        //tag enemy
        if (collision.gameObject.tag == "enemy") {
            //destroy dlazer when ontact with enemy
            Destroy(gameObject);
            //destroy instantiated enemies
            Destroy(collision.gameObject);
            //start explossion from dlazer position
            startexplosion();
            //score
            Score.score += 50;
        }
        // boss enemy collision
        if (collision.gameObject.tag == "BossEnemy") {
            //destroy if contact with boss spacer
            Destroy(gameObject);
            //start explossion on interaction with boss
            startexplosion();
            // Hits on the boss only score and explode; boss health is changed by Enemy_Health4
            // under tag "lazer".
            Score.score += 100;
        }
        //others
        if (collision.gameObject.tag == "tweenPlan") {
            // tweenPlan planes die in one hit, same 50 points as an ordinary enemy.
            Destroy(gameObject);
            //destroy the enemy plane
            Destroy(collision.gameObject);
            //start explossion
            startexplosion();
            Score.score += 50;
        }
        // Shots are consumed by pickups without destroying them.
        if (collision.gameObject.tag == "life_Up") {
            //destroy dlazer
            Destroy(gameObject);
        }
        // Same as the pickup case for throw_boost objects.
        if (collision.gameObject.tag == "throw_boost") {
            //destroy dlazer
            Destroy(gameObject);
        }
        
        //colldier with enemy lazer
        if (collision.gameObject.tag == "enemyLazer") {
            //destroy self
            Destroy(gameObject);
            // Shots cancel enemy lasers, both objects removed.
            Destroy(collision.gameObject);
        }
    }
    
    //start explosion function
    public virtual void  startexplosion()
    {
        // Explosion uses the laser's pose at impact.
        Instantiate(explossion, transform.position, transform.rotation);
    }
    
    //start function independently
    public virtual void  Main()
    {
    }
}
