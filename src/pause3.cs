/*
 * In-game pause menu driven by touches on GUI textures. Pressing pause requests an interstitial,
 * moves gm to (0,0,1), freezes time and stops audio. Releasing on resume restores timeScale 1,
 * moves gm back to (0,0.7,1) and resumes audio. Home and replay restore timeScale before loading
 * "StartScene 1" or "Level3", because timeScale is global and survives scene loads.
 */
using UnityEngine;

	[RequireComponent (typeof (AudioSource))]
	[System.Serializable]
	public class pause3 : MonoBehaviour {
		public GUITexture pause;
		public GUITexture replay;
		public GUITexture home;
		public GUITexture resume;
		
		/// <summary>
		/// Element 0 is each button's pressed look and element 1 its released look.
		/// </summary>
		public Texture2D[] replaySelectors;
		public Texture2D[] homeSelectors;
		public Texture2D[] resumeSelectors;
		

		public GameObject gm;
		
			private bool Adbool;

		void Start()
		{
			Adbool = true;
		}
		
		void Update()
		{
			if(Input.touchCount > 0)
			{
				foreach(Touch touch in Input.touches)
				{
					if(touch.phase == TouchPhase.Began)
					{
						// On touch start only the first button hit is handled, in the order pause,
						// resume, home, replay.
						if(pause.HitTest(touch.position))
						{
							AdmobAdds.Load_Interstitial();

							gm.transform.position = new Vector3(0,0,1);
							// With timeScale 0, deltaTime-based motion and timers stop, but Update
							// and touch input still run, so resume keeps working.
							Time.timeScale =0 ;
							audio.Stop();
						}
						else if(resume.HitTest(touch.position))
						{
							resume.texture = resumeSelectors[0];
						}
						else if(home.HitTest(touch.position))
						{
							home.texture = homeSelectors[0];
						}
						else if(replay.HitTest(touch.position))
						{
							replay.texture = replaySelectors[0];
						}
					}
					// These release checks are separate ifs, so every button under the lift point
					// fires.
					if(touch.phase == TouchPhase.Ended)
					{
						if(resume.HitTest(touch.position))
						{
							resume.texture = resumeSelectors[1];
							// timeScale must go back to 1 before play can continue.
							Time.timeScale = 1;
							gm.transform.position = new Vector3(0,0.7f,1);
							audio.Play();
						}
						if(home.HitTest(touch.position))
						{
							home.texture = homeSelectors[1];
							// Without this reset, the next scene would start frozen.
							Time.timeScale = 1;
							Application.LoadLevel("StartScene 1");
						}
						if(replay.HitTest(touch.position))
						{
							replay.texture = replaySelectors[1];
							Time.timeScale = 1;
							// Replay reloads "Level3" with normal time restored.
							Application.LoadLevel("Level3");
							audio.Play();
						}
					}	
				}
			}
		}
		void Main()
		{
		
		}
	}
