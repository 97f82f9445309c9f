/*
 * Runs a pause menu from touches. A touch that begins on pause calls AdmobAdds.Load_Interstitial,
 * moves gm to y 0, freezes time and stops audio. A touch that ends on resume restores time, moves
 * gm back to y 0.7 and plays audio, while home and replay load their scenes.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class pause2 : MonoBehaviour {
	
	public GUITexture pause;
	public GUITexture replay;
	public GUITexture home;
	public GUITexture resume;
	public Texture2D[] replaySelectors;
	public Texture2D[] homeSelectors;
	public Texture2D[] resumeSelectors;
	bool Adbool;
	public GameObject gm;
	
	public virtual void Start() {
		Adbool = true;
	}
	
	/// <summary>
	/// Update still runs while timeScale is 0, so the menu keeps reacting while the game is frozen.
	/// </summary>
	public virtual void Update() {
		if(Input.touchCount > 0) {
			foreach(Touch t in Input.touches) {
				if(t.phase == TouchPhase.Began) {
					if(pause.HitTest(t.position)) {
						AdmobAdds.Load_Interstitial();
						gm.transform.position = new Vector3(0.00f, 0.00f, 1.00f);
						Time.timeScale = 0;
						audio.Stop();
					}
					else if(resume.HitTest(t.position)) {
						resume.texture = resumeSelectors[0];
					}
					else if(home.HitTest(t.position)) {
						home.texture = homeSelectors[0];
					}
					else if(replay.HitTest(t.position)) {
						replay.texture = replaySelectors[0];
					}
				}
				else if(t.phase == TouchPhase.Ended) {
					if(pause.HitTest(t.position)) {
					}
					if(resume.HitTest(t.position)) {
						resume.texture = resumeSelectors[1];
						Time.timeScale = 1;
						gm.transform.position = new Vector3(0.00f, 0.70f, 1.00f);
						audio.Play();
					}
					if(home.HitTest(t.position)) {
						home.texture = homeSelectors[1];
						// timeScale is global and persists across scene loads, so it is set back
						// to 1 before leaving.
						Time.timeScale = 1;
						Application.LoadLevel("StartScene 1");
					}
					if(replay.HitTest(t.position)) {
						replay.texture = replaySelectors[1];
						Time.timeScale = 1;
						Application.LoadLevel("Level2");
						audio.Play();
					}
				}
			}
		}
	}
	
	public virtual void Main() {
	}
}
