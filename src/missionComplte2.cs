/*
 * Mission-complete screen with two touch buttons. When a touch begins on a button, it shows its
 * pressed texture and a click plays if PlayerPrefs "ON" is 0. When the touch ends, home loads
 * "StartScene 1", and next requests an interstitial ad and loads "Level4".
 */
using UnityEngine;

	[System.Serializable]
	public class missionComplte2 : MonoBehaviour 
	{
		public GUITexture home;
		public GUITexture next;
		
		/// <summary>
		/// Element 0 is the pressed look and element 1 the released look.
		/// </summary>
		public Texture2D[] homeSelectors;
		public Texture2D[] nextSelectors;
		public AudioClip button_click;
		private bool Adbool;
		
		void Start()
		{
			Adbool = true;
			// A value of 0 plays the music, 1 stops it, and any other value leaves it unchanged.
			if(PlayerPrefs.GetInt("ON")==0)
				audio.Play();
			else if(PlayerPrefs.GetInt("ON")==1)
				audio.Stop();
		
		}
		void Update()
		{
			if(Input.touchCount > 0)
			{
				foreach(Touch touch in Input.touches)
				{
					if(touch.phase == TouchPhase.Began)
					{
						// Else-if: only the first button hit is highlighted, home before next.
						if(home.HitTest(touch.position))
						{
							home.texture = homeSelectors[0];
							if(PlayerPrefs.GetInt("ON")==0)
								audio.PlayOneShot(button_click);
							else if(PlayerPrefs.GetInt("ON")==1)
								audio.Stop();
								
						}
						else if(next.HitTest(touch.position))
						{
							if(PlayerPrefs.GetInt("ON")==0)
								audio.PlayOneShot(button_click);
							else if(PlayerPrefs.GetInt("ON")==1)
								audio.Stop();
							next.texture = nextSelectors[0];
						}
					}
					// The release is tested at the lift position, so lifting outside a button does
					// nothing, even if the press began on it.
					if(touch.phase == TouchPhase.Ended)
					{
						if(home.HitTest(touch.position))
						{
							home.texture = homeSelectors[1];
							Application.LoadLevel("StartScene 1");
						}
						
						if(next.HitTest(touch.position))
						{
							// This requests an interstitial through AdmobAdds before the scene
							// changes.
							AdmobAdds.Load_Interstitial();
                            next.texture= nextSelectors[0];
							Application.LoadLevel("Level4");
						}
						
					}
				}
			}
		}
		void Main()
		{

		}
		
	}
