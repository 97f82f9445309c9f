using UnityEngine;

/// <summary>
/// Player laser tilted -12 degrees; matches DLazer1 in every other rule.
/// </summary>
[System.Serializable]
public class Dlazer: MonoBehaviour
{
    // The speed in units per second the object will move.
    public float speed = 5.0f;
    /// <summary>
    /// Explosion prefab spawned on scoring hits.
    /// </summary>
    public GameObject explossion;
    
    public virtual void  Start()
    {
        // Opposite tilt to DLazer1, so paired shots spread apart.
        transform.Rotate(0, 0, -12);
        //speed increase
        if (Application.loadedLevelName == "Level4") {
            // In Level4 speed rises by 3, e.g. 5 to 8.
            speed = speed + 3;
        }
    }
    
    public virtual void  Update()
    {
        // Moves in local Y, which the tilt from Start turns sideways a little.
        transform.Translate(new Vector3(0, speed * Time.deltaTime, 0));
        // Called every frame, each call scheduling removal 10 s after that call.
        Destroy(gameObject, 10);
    }
    
    //onCollisionEnter when object with other weapton or obstacles
    public virtual void  OnCollisionEnter(Collision collision)
    {
        //upper wall
        if (collision.gameObject.tag == "upper") {
            // Leaving through the top wall removes the shot.
            Destroy(gameObject);
        }
        //tag enemy
        if (collision.gameObject.tag == "enemy") {
            //destroy dlazer when contact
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
            // Boss hits give 100 and keep the boss; its health lives in Enemy_Health4.
            Score.score += 100;
        }
        //others
        if (collision.gameObject.tag == "tweenPlan") {
            //destroy weapons
            Destroy(gameObject);
            //destroy the enemy plane
            Destroy(collision.gameObject);
            //start explossion
            startexplosion();
            // Plane kills score 50 like enemies.
            Score.score += 50;
        }
        // Pickups absorb shots.
        if (collision.gameObject.tag == "life_Up") {
            //destroy self with lives up objects
            Destroy(gameObject);
        }
        // throw_boost objects absorb shots too.
        if (collision.gameObject.tag == "throw_boost") {
            //destroy self with lives up objects
            Destroy(gameObject);
        }
        
        //colldier with enemy lazer
        if (collision.gameObject.tag == "enemyLazer") {
            //destroy self when contact with enemies lazer
            Destroy(gameObject);
            // Both lasers are removed on contact.
            Destroy(collision.gameObject);
        }
    }
    //start explosion function
    public virtual void  startexplosion()
    {
        // Explosion at the shot's impact pose.
        Instantiate(explossion, transform.position, transform.rotation);
    }
    //Main function to start immediately
    public virtual void  Main()
    {
    }
}
