/*
 * Handles the in-game pause menu by touch. Pressing pause loads an interstitial, moves GameManager
 * to (0,0,1) and sets Time.timeScale to 0. That halts every Time.deltaTime movement and every
 * Time.time fire timer. Resume restores the scale and moves GameManager back to y 0.7. Home and
 * replay reset the scale before loading their scene.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class pause1 : MonoBehaviour
{
	bool Adbool;
	public GUITexture pause;
	public GUITexture replay;
	public GUITexture home;
	public GUITexture resume;
	/// <summary>
	/// Each selector array holds a pressed texture at index 0 and a released one at index 1.
	/// </summary>
	public Texture2D [] replaySelectors;
	public Texture2D [] homeSelectors;
	public Texture2D [] resumeSelectors;
	public GameObject GameManager;

	public pause1()
	{
	}
	
	public virtual void Start ()
	{
		Adbool = true;
	}
	
	public virtual void Update ()
	{
	
	    if (Input.touchCount > 0)
	    {
	        foreach (Touch touch in Input.touches)
	        {
	            // Presses are handled by an else-if chain, so for one touch only the first
	            // matching button in this order reacts.
	            if (touch.phase == TouchPhase.Began)
	            {
	                if (pause.HitTest(touch.position))
	                {
						AdmobAdds.Load_Interstitial();
	                    GameManager.transform.position = new Vector3 (0, 0, 1);
	                    Time.timeScale = 0;
	                    audio.Stop();
	                }
	                else if (resume.HitTest(touch.position))
	                {
	                    resume.texture = resumeSelectors[0];
	                }
	                else if (home.HitTest(touch.position))
	                {
	                    home.texture = homeSelectors[0];
	                }
	                else if (replay.HitTest(touch.position))
	                {
	                    replay.texture = replaySelectors[0];
	                }
	            }
	            else if (touch.phase == TouchPhase.Ended)
	            {
	                if (resume.HitTest(touch.position))
	                {
	                    resume.texture = resumeSelectors[1];
	                    Time.timeScale = 1;
	                    GameManager.transform.position = new Vector3 (0, 0.7f, 1);
	                    audio.Play();
	                }
	                if (home.HitTest(touch.position))
	                {
	                    home.texture = homeSelectors[1];
	                    // Time.timeScale persists across scene loads, so it is set back to 1
	                    // before leaving. Otherwise the next scene would start frozen.
	                    Time.timeScale = 1;
	                    Application.LoadLevel("StartScene 1");
	                }
	                if (replay.HitTest(touch.position))
	                {
	                    replay.texture = replaySelectors[1];
	                    Time.timeScale = 1;
						Application.LoadLevel("Level1");
	                    audio.Play();
	                }
	            }
	        }
	    }	
	}
}
