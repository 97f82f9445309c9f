/*
 * Handles the two touch buttons of a game-over screen. A touch that begins on a button swaps in
 * its pressed texture and, depending on the "ON" preference, plays a click or stops the audio. A
 * touch that ends on a button calls AdmobAdds.Load_Interstitial and loads either the home scene or
 * "Level3".
 */
using UnityEngine;

[System.Serializable]
public class GameoverGUI2 : MonoBehaviour {
	
	public GUITexture home;
	public GUITexture replay;
	public Texture2D[] homeSelectors;
	public Texture2D[] replaySelectors;
	public AudioClip button_click;
	public Texture2D sc;
	public GUIStyle text;
	
	public GameoverGUI2() {
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		if(Input.touchCount > 0) {
			foreach(Touch t in Input.touches) {
				if(t.phase == TouchPhase.Began) {
					// When a touch begins, home is tested first and replay only if home missed;
					// when a touch ends, both are tested separately.
					if(home.HitTest(t.position)) {
						home.texture = homeSelectors[0];
						if(PlayerPrefs.GetInt("ON") == 0) {
							audio.PlayOneShot(button_click);
						}
						else if(PlayerPrefs.GetInt("ON") == 1) {
							audio.Stop();
						}
					}
					else if(replay.HitTest(t.position)) {
						if(PlayerPrefs.GetInt("ON") == 0) {
							audio.PlayOneShot(button_click);
						}
						else if(PlayerPrefs.GetInt("ON") == 1) {
							audio.Stop();
						}
						replay.texture = replaySelectors[0];
					}
				}
				else if(t.phase == TouchPhase.Ended) {
					if(home.HitTest(t.position)) {
						AdmobAdds.Load_Interstitial();
						home.texture = homeSelectors[1];
						Application.LoadLevel("StartScene 1");
					}
					if(replay.HitTest(t.position)) {
						replay.texture = replaySelectors[1];
						AdmobAdds.Load_Interstitial();
						Application.LoadLevel("Level3");
					}
				}
			}
		}
	}
	
	public virtual void Main() {
	}
}
