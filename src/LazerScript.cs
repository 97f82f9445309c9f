/*
 * Moves a player shot up its local y axis and handles whatever it hits by tag. Enemies and planes
 * are destroyed with an explosion, and points go to Score.score. A boss hit scores without
 * removing the boss. Pickups and enemy shots only absorb the shot.
 */
using UnityEngine;

[System.Serializable]
public class LazerScript : MonoBehaviour
{
	public float speed;
	public GameObject explossion;
	public Transform throw_Coins;
	
	public LazerScript()
	{
		speed = 5;
	}
	
	public virtual void Start ()
	{
		if((Application.loadedLevelName == "Level4")) speed += 3;
	}
	
	public virtual void Update ()
	{
		transform.Translate(new Vector3(0, speed * Time.deltaTime, 0));
		Destroy(gameObject, 10);
	}	
	
	public virtual void OnCollisionEnter ( Collision collision  )
	{
		if((collision.gameObject.tag == "upper")) Destroy(gameObject);
		// Destroy is deferred to the end of the frame, so startexplosion can still read this
		// object's transform after Destroy(gameObject).
		if((collision.gameObject.tag == "enemy")){
		Destroy(gameObject);
		Destroy(collision.gameObject);
		startexplosion();
		Score.score += 50;
		}
		if((collision.gameObject.tag == "BossEnemy")){
		Destroy(gameObject);
		startexplosion();
		Score.score += 100;
		}
		// A tweenPlan kill also drops a throw_Coins prefab at the shot's position.
		if((collision.gameObject.tag == "tweenPlan")){
		Destroy(gameObject);
		Destroy(collision.gameObject);
		startexplosion();
		Score.score += 50;
		coins();
		}
		if((collision.gameObject.tag == "stealth")){
		Destroy(gameObject);
		Destroy(collision.gameObject);
		startexplosion();
		Score.score += 80;
		}
		if((collision.gameObject.tag == "life_Up")) Destroy(gameObject);
		if((collision.gameObject.tag == "throw_boost")) Destroy(gameObject);
		if((collision.gameObject.tag == "enemyLazer")){
		Destroy(gameObject);
		Destroy(collision.gameObject);
		}
	}

	public virtual void startexplosion ()
	{
		Instantiate(explossion, transform.position, transform.rotation);
	}

	public virtual void coins ()
	{
		Instantiate(throw_Coins, transform.position, transform.rotation);
	}
}
