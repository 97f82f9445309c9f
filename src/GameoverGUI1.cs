/*
 * Drives two touch buttons on the game-over screen. A touch that begins on a button shows its
 * pressed texture and plays or stops the click sound, and a touch that ends on it loads an
 * interstitial ad and then the menu or Level2.
 */
using UnityEngine;

public class GameoverGUI1 : MonoBehaviour {

	public GUITexture home;
	public GUITexture replay;
	public Texture2D[] homeSelectors;
	public Texture2D[] replaySelectors;
	public AudioClip button_click;
	public Texture2D ScreenTexture;
	public GUIStyle text;
	void Start () {
				
		}
		
		// Update is called once per frame
	void Update () {
		
	
			if (Input.touchCount > 0) {
				foreach (Touch touch in Input.touches){
					if(touch.phase == TouchPhase.Began){
						
						if(home.HitTest(touch.position)){
							home.texture=homeSelectors[0];
							// "ON" is a shared sound setting: 0 plays the click, 1 stops this
							// object's audio.
							if(PlayerPrefs.GetInt("ON")==0)
							audio.PlayOneShot (button_click);
							 else if(PlayerPrefs.GetInt("ON")==1)
							audio.Stop();
						}
						else if(replay.HitTest(touch.position)){
							if(PlayerPrefs.GetInt("ON")==0)
							audio.PlayOneShot (button_click);
							 else if(PlayerPrefs.GetInt("ON")==1)
							audio.Stop();
							replay.texture=replaySelectors[0];
						}
						
					}
					else if(touch.phase == TouchPhase.Ended){
						if(home.HitTest(touch.position)){	
							
							AdmobAdds.Load_Interstitial ();
							home.texture=homeSelectors[1];
							Application.LoadLevel("StartScene 1"); 
						}
						// Replay always restarts Level2, whichever level led here.
						if(replay.HitTest(touch.position)){
							replay.texture=replaySelectors[1];
							AdmobAdds.Load_Interstitial ();
							Application.LoadLevel("Level2"); 
						}
						
						
					}
					
					
				}
			}
		
	}
	}
