/*
 * Handles the mission-complete screen's touch buttons. When a touch begins on home or next, it
 * swaps in the pressed texture and plays a click if sound is on. When the touch ends, it requests
 * an interstitial ad and loads "StartScene 1" or "Level5".
 */
using UnityEngine;
using System; //Serializable

[Serializable]
public class missionComplte3 : MonoBehaviour {
	public GUITexture home;
	public GUITexture next;
	public Texture2D[] homeSelectors;
	public Texture2D[] nextSelectors;
	public AudioClip button_click;
	
	private bool Adbool ; 
	public void Start () {
		Adbool = true;
			if(PlayerPrefs.GetInt("ON")==0)
		{
			audio.Play ();
					
		}
		else if(PlayerPrefs.GetInt("ON")==1)
		{
				audio.Stop ();
		}
	}
	public void Update () {
		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Began) {
					if (home.HitTest (touch.position)) {
						home.texture = homeSelectors [0];
						// ON 0 means sound on, and ON 1 stops the audio instead of clicking.
						if (PlayerPrefs.GetInt ("ON") == 0) {
							audio.PlayOneShot (button_click);
						} else if (PlayerPrefs.GetInt ("ON") == 1) {
							audio.Stop ();
						}
					
						
						
					} else if (next.HitTest (touch.position)) {
						if (PlayerPrefs.GetInt ("ON") == 0) {
							audio.PlayOneShot (button_click);
						} else if (PlayerPrefs.GetInt ("ON") == 1) {
							audio.Stop ();
						}
					
						next.texture = nextSelectors [0];
					}
				} 
				else if (touch.phase == TouchPhase.Ended) {
					// Acting on TouchPhase.Ended means a touch only counts if it is released over
					// the button.
					if (home.HitTest (touch.position)) {
						AdmobAdds.Load_Interstitial ();
						home.texture = homeSelectors [1];
						Application.LoadLevel ("StartScene 1");
					}

					if (next.HitTest (touch.position)) {
						AdmobAdds.Load_Interstitial ();
						next.texture = nextSelectors [0];
						Application.LoadLevel ("Level5");
					}
				
				}

			}
		}
		}
	public void Main () {}
}
