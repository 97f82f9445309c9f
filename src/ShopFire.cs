/*
 * Spawns player laser shots from prefabs at fixed offsets around this transform. Main starts two
 * invokes that repeat every 0.4 s: defaultFire fires a twin shot, and checkUpdate reads the "fire"
 * level from PlayerPrefs. At level 1, checkUpdate cancels the defaultFire invoke and fires a
 * triple shot; at level 2, it fires the Dlazer pair through tetraFire. Because checkUpdate itself
 * repeats, the upgraded pattern fires on each of its ticks.
 */
using UnityEngine;

public class ShopFire : MonoBehaviour {
	public float speed = 8;
	public Transform lazer_Pref;
	public Transform lazer_Pref1;
	public Transform lazer_Pref2;
	public Transform Dlazer;
	public Transform Dlazer1;
	public float fireRate = 0.5f;
	public float nextShot;
	
	public void Start () {
		
		
		
	}
	
	// Update is called once per frame
	public void Update () {
		
		PlayerPrefs.GetInt("fire");
	
	}//close update
	
	public virtual void defaultFire(){
			
			Instantiate(lazer_Pref,new Vector3(transform.position.x -.11f,transform.position.y +1.1f,1),Quaternion.identity);
			nextShot = Time.time + fireRate;
			Instantiate(lazer_Pref1,new Vector3(transform.position.x +.11f,transform.position.y +1.1f,1),Quaternion.identity);
			nextShot = Time.time + fireRate;
			Debug.Log("CREATED");
			
	}//close defaultFire
	
		public virtual void checkUpdate(){
			
			int gun = PlayerPrefs.GetInt("fire");
									switch(gun){
									
									case 1:
										
										firing();
										
										break;
									case 2:
										
										
										tetraFire();
										
										break;
									default:
										
											break;
									
									}//close switch
		
									
	}//closes checkUpdate
	
	public virtual void triple(){
			
			
			// The triple shot places one laser at the centre and one each at +0.18 and -0.18 on x,
			// all 1.1 above the transform at z 1.
			Instantiate(lazer_Pref,new Vector3(transform.position.x,transform.position.y +1.1f,1),Quaternion.identity);
			nextShot = Time.time + fireRate;
			Instantiate(lazer_Pref1,new Vector3(transform.position.x +.18f,transform.position.y +1.1f,1),Quaternion.identity);
			nextShot = Time.time + fireRate;
			Instantiate(lazer_Pref2,new Vector3(transform.position.x-.18f,transform.position.y +1.1f,1),Quaternion.identity);
			nextShot = Time.time + fireRate;
		}//close triple
		
		public virtual void moreFire(){
			
			Instantiate(Dlazer,new Vector3(transform.position.x +.15f,transform.position.y +1,1),Quaternion.identity);
			Instantiate(Dlazer1,new Vector3(transform.position.x -.15f,transform.position.y +1,1),Quaternion.identity);
		}//close moreFire
		
		public virtual void firing(){
			
			CancelInvoke("defaultFire");
			triple();
		
		
		}//close firing
		
		public virtual void tetraFire(){
			
			CancelInvoke("firing");
			moreFire();
		}//close tetraFire
		public void Main() {
			// Both invokes start after 0.1 s and repeat every 0.4 s, so an upgraded gun fires once
			// per 0.4 s tick through checkUpdate.
			InvokeRepeating("defaultFire",0.1f, 0.4f);
			InvokeRepeating("checkUpdate", 0.1f, 0.4f);
		}
	
	
}//close monobehaviour
