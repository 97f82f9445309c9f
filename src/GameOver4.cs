/*
 * Drives the game-over menu's home and replay buttons from touch input. A touch that begins on a
 * button shows its first texture and plays a click or stops the audio, depending on the saved ON
 * value. A touch that ends on a button shows its second texture, requests an interstitial, and
 * loads the start scene or Level5.
 */
using UnityEngine;

[System.Serializable]
public class GameOver4 : MonoBehaviour
{
	public GUITexture home;
	public GUITexture replay;
	public Texture2D[] homeSelectors;
	public Texture2D[] replaySelectors;
	public AudioClip button_click;
	
	public virtual void  Start ()
	{
	}
	
	public virtual void  Update ()
	{
		if (Input.touchCount > 0)
		{
			Touch[] touches = Input.touches;
			
			for (int i = 0; i < touches.Length; i++)
			{
				Touch touch = touches[i];
				if (touch.phase == TouchPhase.Began)
				{
					if (home.HitTest(touch.position))
					{
						home.texture = homeSelectors[0];
						// With ON at 0 the click plays, at 1 the AudioSource is stopped, and any
						// other value does neither.
						if (PlayerPrefs.GetInt("ON") == 0)
						{
							audio.PlayOneShot(button_click);
						}
						else if (PlayerPrefs.GetInt("ON") == 1)
						{
							audio.Stop();
						}
					}
					else if (replay.HitTest(touch.position))
					{
						if (PlayerPrefs.GetInt("ON") == 0)
						{
							audio.PlayOneShot(button_click);
						}
						else if (PlayerPrefs.GetInt("ON") == 1)
						{
							audio.Stop();
						}
						replay.texture = replaySelectors[0];
					}
				}
				else if (touch.phase == TouchPhase.Ended)
				{
					// In the Ended phase both buttons are tested independently, unlike the else-if
					// chain in the Began branch.
					if (home.HitTest(touch.position))
					{
						AdmobAdds.Load_Interstitial();
						home.texture = homeSelectors[1];
						Application.LoadLevel("StartScene 1");
					}
					if (replay.HitTest(touch.position))
					{
						replay.texture = replaySelectors[1];
						AdmobAdds.Load_Interstitial();
						Application.LoadLevel("Level5");
					}
				}
			}
		}
	}
	
	public virtual void  Main ()
	{
	}
}
