/*
 * Fires a three-way spread every 0.5 seconds, the first at 0.1 seconds: one shot 0.8 below the
 * centre and two placed 0.7 to either side and 0.2 above it, all at z 1.
 */
using UnityEngine;

[System.Serializable]
public class Boss3 : MonoBehaviour {
	
	public float speed;
	public Transform boss3Lazer;
	public Transform boss3Lazer1;
	public Transform boss3Lazer2;
	public float fireRate;
	public float nextEnemyShot;
	public GameObject enemy;
	public float moveThreshold;
	
	public Boss3() {
		speed = 5.0f;
		fireRate = 0.5f;
		nextEnemyShot = 0.1f;
	}
	
	public virtual void Start() {
		transform.Rotate(90.0f, 180, 0);
	}
	
	public virtual void Update() {
		// The timer is set from Time.time rather than added to, so a late frame delays the next
		// volley instead of firing extra ones.
		if(Time.time >= nextEnemyShot) {
			Instantiate(this.boss3Lazer, new Vector3(transform.position.x, transform.position.y - 0.8f, 1.00f), Quaternion.identity);
			nextEnemyShot = Time.time + fireRate;
			Instantiate(this.boss3Lazer1, new Vector3(transform.position.x + 0.7f, transform.position.y + 0.2f, 1.00f), Quaternion.identity);
			nextEnemyShot = Time.time + fireRate;
			Instantiate(this.boss3Lazer2, new Vector3(transform.position.x - 0.7f, transform.position.y + 0.2f, 1.00f), Quaternion.identity);
			nextEnemyShot = Time.time + fireRate;
		}
	}
	
	public virtual void Main() {
	}
}
