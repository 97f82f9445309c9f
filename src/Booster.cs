using UnityEngine;

/// <summary>
/// Player boost projectile; rises, kills or scores on contact, and clears enemy shots.
/// </summary>
public class Booster : MonoBehaviour
{
	public int speed = 3;
	public AudioClip boost_sound;

	// Use this for initialization
	void Start ()
	{
		// PlayerPrefs "ON" 0 plays the sound once, as the booster appears, and 1 stops it.
		if (PlayerPrefs.GetInt ("ON") == 0) {
			audio.PlayOneShot(boost_sound);	
		}
		else if (PlayerPrefs.GetInt ("ON") == 1) {
			audio.Stop();	
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		transform.Translate (new Vector3 (0, speed * Time.deltaTime, 0));
	
		// Lifetime is 3.5 seconds counted from the first Update.
		Destroy (gameObject, 3.5f);
	}
	
	void OnCollisionEnter (Collision collision)
	{
	
		if (collision.gameObject.tag == "upper") {
		
			Destroy (gameObject);
		
		}
	
		if (collision.gameObject.tag == "enemy") {
		
			Destroy (collision.gameObject);
			Score.score += 50;
		
		} 
		if (collision.gameObject.tag == "tweenPlan") {
			
			Destroy (collision.gameObject);
			Score.score += 150;
			
		}
		// A boss is not destroyed here, so each boss hit adds 400 points; its health is handled
		// elsewhere.
		if (collision.gameObject.tag == "BossEnemy") {
			
			Score.score += 400;
			
		}
		
		if (collision.gameObject.tag == "enemyLazer") {
		
			Destroy (collision.gameObject);
		
		}
	}
}
