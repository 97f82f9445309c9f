/*
 * Handles touch input on a game-over screen with two on-screen buttons. When a touch begins over a
 * button, that button shows its first selector texture and a click sound plays or audio stops,
 * depending on a stored setting. When a touch ends over a button, it shows its second selector, an
 * interstitial ad load is requested, and a scene is loaded.
 */
using UnityEngine;
[System.Serializable]
public class GameoverGUI :MonoBehaviour {
	
	private bool Adbool=false;
	     
	public GUITexture home;
	public GUITexture replay;

	
	/// <summary>
	/// Index 0 is shown when a touch begins and index 1 when it ends, so each array needs at least
	/// two textures.
	/// </summary>
	public Texture2D[] homeSelectors;
	public Texture2D[] replaySelectors;
	public AudioClip button_click;
	public Texture2D ScreenTexture;
	public GUIStyle text;
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
	
if ((Input.touchCount > 0 )){
		 foreach(Touch t in Input.touches){      
            //If the touch phase is the initial touch
        if (t.phase == TouchPhase.Began){
            // If the HomeButton was clicked 
            if (home.HitTest(t.position)){
            		home.texture=homeSelectors[0]; 
            		// A stored "ON" value of 0 plays the click sound, 1 stops the audio source,
            		// and any other value does neither.
            		if (PlayerPrefs.GetInt("ON")==0){
            			audio.PlayOneShot(button_click);
            			}
            		else if (PlayerPrefs.GetInt("ON")==1){
            			audio.Stop();
            			}
                	}
            	else if (replay.HitTest(t.position)){
            			if (PlayerPrefs.GetInt("ON")==0){
            			audio.PlayOneShot(button_click);
            			}
            		else if (PlayerPrefs.GetInt("ON")==1){
            			audio.Stop();
            			}         		
            			
            			replay.texture=replaySelectors[0]; 
            		}
        			}

	//If the touch phase is the up event (finger is released)
        else if (t.phase == TouchPhase.Ended){
			//If the HomeButton was clicked
            if (home.HitTest(t.position)){
            	AdmobAdds.Load_Interstitial();
            	home.texture=homeSelectors[1]; 
            	Application.LoadLevel("StartScene 1");
            	}
            	// This is a separate if rather than else-if, so the replay button is tested on
            	// release even after a home hit.
            	if (replay.HitTest(t.position)){
            	replay.texture=replaySelectors[1]; 
				AdmobAdds.Load_Interstitial();            		
            	Application.LoadLevel("Level1");
           		}
        		}
}
}
}	
	
public virtual void  OnGUI (){
}

}
