using UnityEngine;

/// <summary>
/// Touch handling for the game-over Home and Replay buttons: Began shows the pressed texture, Ended
/// loads the scene.
/// </summary>
[System.Serializable]
public class GameoverGUI3: MonoBehaviour
{
    /// <summary>
    /// Home button graphic, hit-tested against touch positions.
    /// </summary>
    public GUITexture home;
    //replay texture
    public GUITexture replay;
    
    //home button
    public Texture2D[] homeSelectors;
    
    //replay buttons
    public Texture2D[] replaySelectors;
    
    /// <summary>
    /// Played on press only when PlayerPrefs "ON" is 0.
    /// </summary>
    public AudioClip button_click;
    
    //start function callled on instantiation
    public virtual void  Start()
    {
    }
    //update function to always
    public virtual void  Update()
    {
        //check the touch status of the device
        if (Input.touchCount > 0) {
            //since the device supports multiple finger touch
            for (int t = 0; t < Input.touchCount; t++) {
                //get touch
                Touch touch = Input.touches[t];
                // Every active touch is checked, so two fingers can act on both buttons in one
                // frame.
                switch (touch.phase) {
                    //if finger touchs the screen including button
                    case TouchPhase.Began:
                        //button rectangular
                        if (home.HitTest(touch.position)) {
                            //change the texture when player touches screens
                            home.texture = homeSelectors[0];
                            //sound will be played if it is not mute
                            if (PlayerPrefs.GetInt("ON") == 0) {
                                // "ON" of 0 plays the click; 1 stops the source; other values do
                                // nothing.
                                GetComponent<AudioSource>().PlayOneShot(button_click);
                            } else if (PlayerPrefs.GetInt("ON") == 1) {
                                // Stop halts whatever this source is currently playing.
                                GetComponent<AudioSource>().Stop();
                            }
                            
                            //if finger hits the replay button
                        } else if (replay.HitTest(touch.position)) {
                            // Same sound rule as the home button.
                            if (PlayerPrefs.GetInt("ON") == 0) {
                                // Replay press click.
                                GetComponent<AudioSource>().PlayOneShot(button_click);
                            } else if (PlayerPrefs.GetInt("ON") == 1) {
                                // Stops sound when muted.
                                GetComponent<AudioSource>().Stop();
                            }
                            //change the replay texture when touched
                            replay.texture = replaySelectors[0];
                        } 
                        // Began only checks home or replay, never both for one touch.
                        break;
                        
                        //finger lifted from the screen
                    case TouchPhase.Ended:
                        //if player touches home texture at the end screen
                        if (home.HitTest(touch.position)) {
                            // Interstitial is requested just before the scene changes.
                            AdmobAdds.Load_Interstitial();
                            // Shows released texture before the scene load.
                            home.texture = homeSelectors[1];
                            //load start scene
                            Application.LoadLevel("StartScene 1");
                        }
                        
                        //if player touches replay texture at the end screen
                        if (replay.HitTest(touch.position)) {
                            // Release texture for replay.
                            replay.texture = replaySelectors[1];
                            // Ad requested before reload.
                            AdmobAdds.Load_Interstitial();
                            // Replay always reloads Level4, regardless of which level was played.
                            Application.LoadLevel("Level4");
                        }
                        // Moved and stationary touches are ignored.
                        break;
                }
            }
        }
    }
    //start function that is going to start immediately after the game starts
    public virtual void  Main()
    {
    }
}
