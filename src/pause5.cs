/*
 * Drives the pause menu with touches. Touching pause starts loading an interstitial ad, moves the
 * camera to (0,0,1), freezes time and stops the audio. The resume, home and replay buttons show a
 * pressed texture when touched and act when the touch ends. Resume restores time, the camera
 * height of 0.7 and the audio. Home and replay set timeScale back to 1 before loading a scene,
 * since the frozen scale would otherwise carry into it.
 */
using UnityEngine;

/// <summary>
/// The audio calls on pause, resume and replay need this AudioSource.
/// </summary>
[ RequireComponent( typeof(AudioSource)) ]
public class pause5 : MonoBehaviour {
	public GUITexture pause;
	public GUITexture replay;
	public GUITexture home;
	public GUITexture resume;
	public Texture2D[] replaySelectors ;
	public Texture2D[] homeSelectors ;
	public Texture2D[] resumeSelectors ;
	private bool Adbool; 
	public GameObject cameraObject;
	// Use this for initialization
	public void  Start () 
	
	{
		Adbool= true;
	}
	
	// Update is called once per frame
	public void  Update (){
		if(Input.touchCount > 0){
			foreach(Touch t in Input.touches){
				 if(t.phase == TouchPhase.Began){
					if(pause.HitTest( t.position)){
						
						AdmobAdds.Load_Interstitial();	
						cameraObject.transform.position = new  Vector3(0,0,1);
						Time.timeScale = 0;
						audio.Stop();
						
					}
					else if(resume.HitTest(t.position)){
				
						resume.texture = resumeSelectors[0];
					}else if(home.HitTest(t.position)){
						
							home.texture = homeSelectors[0];
					}
					else if(replay.HitTest(t.position)){
						
							replay.texture = replaySelectors[0];
					}
				}else if(t.phase == TouchPhase.Ended){
					if(pause.HitTest( t.position)){
						
					}
					if(resume.HitTest(t.position)){
				
						resume.texture = resumeSelectors[1];
						Time.timeScale = 1;
						cameraObject.transform.position = new  Vector3(0,0.7f,1);
						audio.Play();
					}if(home.HitTest(t.position)){
						
							home.texture = homeSelectors[1];
							Time.timeScale = 1;
							Application.LoadLevel("StartScene 1");
					}
					if(replay.HitTest(t.position)){
						
							replay.texture = replaySelectors[1];
							Time.timeScale = 1;
							Application.LoadLevel("Level5");
							audio.Play();
					}
				}	
			}//closes foreach
		}
	}
}
