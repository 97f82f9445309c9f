/*
 * Drives a mission-complete screen with home and next touch buttons. Start plays the attached
 * audio when the "ON" preference is 0 and stops it when it is 1. Touches follow a
 * press-and-release pattern: releasing on next calls AdmobAdds.Load_Interstitial and then loads
 * "Level3", and releasing on home loads the start scene.
 */
using UnityEngine;

[System.Serializable]
public class missionComplte1 : MonoBehaviour {
	
	public GUITexture home;
	public GUITexture next;
	public Texture2D[] homeSelectors;
	public Texture2D[] nextSelectors;
	public AudioClip button_click;
	bool Adbool;
	
	public virtual void Start() {
		Adbool = true;
		// GetInt yields 0 for a missing "ON" key, so sound plays unless that key holds 1.
		if(PlayerPrefs.GetInt("ON") == 0) {
			audio.Play();
		}
		else if(PlayerPrefs.GetInt("ON") == 1) {
			audio.Stop();
		}
	}
	
	public virtual void Update() {
		if(Input.touchCount > 0) {
			foreach(Touch t in Input.touches) {
				if(t.phase == TouchPhase.Began) {
					if(home.HitTest(t.position)) {
						home.texture = homeSelectors[0];
						if(PlayerPrefs.GetInt("ON") == 0) {
							audio.PlayOneShot(button_click);
						}
						else if(PlayerPrefs.GetInt("ON") == 1) {
							audio.Stop();
						}
					}
					else if(next.HitTest(t.position)) {
						if(PlayerPrefs.GetInt("ON") == 0) {
							audio.PlayOneShot(button_click);
						}
						else if(PlayerPrefs.GetInt("ON") == 1) {
							audio.Stop();
						}
						next.texture = nextSelectors[0];
					}
				}
				else if(t.phase == TouchPhase.Ended) {
					if(home.HitTest(t.position)) {
						home.texture = homeSelectors[1];
						Application.LoadLevel("StartScene 1");
					}
					if(next.HitTest(t.position)) {
						AdmobAdds.Load_Interstitial();
						next.texture = nextSelectors[0];
						Application.LoadLevel("Level3");
					}
				}
			}
		}
	}
	
	public virtual void Main() {
	}
}
