/*
 * Runs the mission-complete screen. Background audio follows the "ON" preference. Touches on the
 * home and next buttons swap their textures on press and load a scene on release.
 */
using UnityEngine;

[System.Serializable]
public class missionComplte : MonoBehaviour
{
	/// <summary>
	/// Set true in Start and cleared after the first next release, so AdmobAdds.Load_Interstitial
	/// runs at most once per instance.
	/// </summary>
	bool Adbool;
	public GUITexture home;
	public GUITexture next;
	public Texture2D[] homeSelectors;
	public Texture2D[] nextSelectors;
	public AudioClip button_click;

	public missionComplte()
	{
	}

	public virtual void Start ()
	{
		Adbool = true;
		// An "ON" value of 0 plays audio and 1 stops it. Any other value leaves audio as it is.
		if (PlayerPrefs.GetInt ("ON") == 0) {
			audio.Play ();
		} else if (PlayerPrefs.GetInt ("ON") == 1) {
				audio.Stop ();
		}
	}

	public virtual void Update ()
	{
		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				
				if (touch.phase == TouchPhase.Began) {
					if (home.HitTest (touch.position)) {
						home.texture = homeSelectors [0];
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
				} else if (touch.phase == TouchPhase.Ended) {
					if (home.HitTest (touch.position)) {
						home.texture = homeSelectors [1];
						Application.LoadLevel ("StartScene 1");
					}
					if (next.HitTest (touch.position)) {
					if(Adbool == true)
					{
					AdmobAdds.Load_Interstitial();
					Adbool = false;
					}
						next.texture = nextSelectors [0];
						Application.LoadLevel ("Level2");
					}
				}
			}
		}
	}
}
