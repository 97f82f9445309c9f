/*
 * Shakes the attached transform when Shake is called, either from code or from the on-screen Shake
 * button. Shake saves the current pose and sets the intensity. Each frame after that, Update
 * jitters the pose around the saved one and lowers the intensity. Once the intensity is used up,
 * the Shaking flag makes Update put the pose back exactly once.
 */
using UnityEngine;

public class Camerashake : MonoBehaviour {
	 public bool Shaking ;
     public   Vector3 originPosition ;
     public  Quaternion originRotation ;
     public float shake_decay;
     public float shake_intensity;
	
	
	void OnGUI(){
         if(GUI.Button(new Rect(20,40,80,40), "Shake")){
             Shake();
                 Debug.Log("Shake");
         }
		}
	
	 public   Transform cam ;  
										// Use this for initialization
	void Start () {
	Shaking=false;
	}
	
	// Update is called once per frame
	void Update () {
		// With the values from Shake, the intensity drops from 0.3 by 0.1 per frame, so the shake
		// lasts about three frames whatever the frame rate.
		if(shake_intensity > 0){
             transform.position = originPosition + Random.insideUnitSphere * shake_intensity;
             // Each rotation component moves by at most 0.2 times the intensity, for example plus
             // or minus 0.06 at 0.3.
             transform.rotation = new Quaternion(
                     originRotation.x + Random.Range(-shake_intensity,shake_intensity)*.2f,
                     originRotation.y + Random.Range(-shake_intensity,shake_intensity)*.2f,
                     originRotation.z + Random.Range(-shake_intensity,shake_intensity)*.2f,
                     originRotation.w + Random.Range(-shake_intensity,shake_intensity)*.2f);
             shake_intensity -= shake_decay;
     }else if(Shaking){
             Shaking = false;
             transform.position = originPosition;
             transform.rotation = originRotation;
     }
	}
	
	 /// <summary>
	 /// The saved pose is the one restored, so calling this during a shake keeps the jittered pose
	 /// as the new rest pose.
	 /// </summary>
	 public void Shake(){
     originPosition = transform.position;
     originRotation = transform.rotation;
     shake_intensity = .3f;
     shake_decay = 0.1f;
     Shaking = true;
 }
}
