/*
 * Runs the in-game pause menu. Tapping pause requests an interstitial ad, moves gm, freezes time
 * and stops audio. When a touch ends on resume, home or replay, timeScale goes back to 1, and
 * either gm and the audio are restored or a scene loads.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class pause4 : MonoBehaviour {
	public GUITexture pause;
	public GUITexture replay;
	public GUITexture home;
	public GUITexture resume;
	public Texture2D[] replaySelectors;
	public Texture2D[] homeSelectors;
	public Texture2D[] resumeSelectors;
	private bool Adbool;
	public GameObject gm;
	
	public void Start () {
		Adbool = true;		
	}
	
	public void Update () {
		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				if (touch.phase == TouchPhase.Began) {
					if (pause.HitTest (touch.position)) {
						AdmobAdds.Load_Interstitial ();
						// gm moves to y 0 while paused and back to y 0.7 on resume.
						gm.transform.position = new Vector3 (0, 0, 1);
						// A timeScale of 0 zeroes Time.deltaTime, which stops deltaTime-driven
						// motion and timers.
						Time.timeScale = 0;
						audio.Stop ();
					} else if (resume.HitTest (touch.position)) {
						resume.texture = resumeSelectors [0];
					} else if (home.HitTest (touch.position)) {
						home.texture = homeSelectors [0];
					} else if (replay.HitTest (touch.position)) {
						replay.texture = replaySelectors [0];
					}
				
				} else if (touch.phase == TouchPhase.Ended) {
					if (pause.HitTest (touch.position)) {
						
					}
					
					if (resume.HitTest (touch.position)) {
						resume.texture = resumeSelectors [1];
						Time.timeScale = 1;
						gm.transform.position = new Vector3 (0, 0.7f, 1);
						audio.Play ();
					}
					
					if (home.HitTest (touch.position)) {
						
						
						home.texture = homeSelectors [1];
						// timeScale carries over into the next scene, so it is reset before
						// loading. Otherwise the next scene would start frozen.
						Time.timeScale = 1;
					
						Application.LoadLevel ("StartScene 1");
					}
					
					if (replay.HitTest (touch.position)) {
						
						
						replay.texture = replaySelectors [1];
						Time.timeScale = 1;
						Application.LoadLevel ("Level4");
						audio.Play ();
					}

				}

			}

		}
	}
	
	public void Main () {}
}
