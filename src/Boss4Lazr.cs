using UnityEngine;

/// <summary>
/// Boss laser that moves down its local Y and is removed on walls, the player, a timeout, or when
/// any enemy health goes below zero.
/// </summary>
[System.Serializable]
public class Boss4Lazr: MonoBehaviour
{
    //boss lazr speed
    public float speed = 1.0f;
    
    public virtual void  Start()
    {
    }
    
    public virtual void  Update()
    {
        //this makes the lazer trigger
        transform.Translate(new Vector3(0, speed * Time.deltaTime * -1, 0));
        
        //destory in eight seconds
        Destroy(gameObject, 8);
        
        //when they all deplete than destroy self
        var health1 = Enemy_Health1.curHealth;
        // Enemy health values are static, so any one below zero clears every boss laser in the
        // scene.
        var health2 = Enemy_Health2.curHealth;
        var health3 = Enemy_Health3.curHealth;
        var health4 = Enemy_Health4.curHealth;
        var health5 = Enemy_Health5.curHealth;
        // Strictly below zero; a health of exactly 0 does not trigger this.
        if (health1 < 0 || health2 < 0 || health3 < 0 || health4 < 0|| health5 <0) {
            //destroy
            Destroy(gameObject);
        }
    }
    
    //onCollisionEnter when trigered with
    public virtual void  OnCollisionEnter(Collision collision)
    {
        //player
        if (collision.gameObject.tag == "Player") {
            // Damage to the player is applied by the player's own collision handler, not here.
            Destroy(gameObject);
        }
        //lower wall
        if (collision.gameObject.tag == "lower") {
            Destroy(gameObject);
        }
        //left wall
        if (collision.gameObject.tag == "Left") {
            Destroy(gameObject);
        }
        //right wall
        if (collision.gameObject.tag == "Right") {
            Destroy(gameObject);
        }
    }
    
    //start function when the file is loaded
    public virtual void  Main()
    {
    }
}
