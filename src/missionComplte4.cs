/*
 * Shows the mission-complete screen with home and next buttons. A touch that begins on a button
 * swaps it to its pressed texture and plays a click when PlayerPrefs "ON" is 0. A touch that ends
 * over a button loads an interstitial ad and then loads the start scene or the level select scene.
 */
using UnityEngine;

[System.Serializable]
public class missionComplte4 : MonoBehaviour {
	public GUITexture home;
	public GUITexture next;
	public Texture2D[] homeSelectors;
	public Texture2D[] nextSelectors;
	public AudioClip button_click;
	private bool Adbool;
	
	public virtual void Start()
	{
		
		Adbool = true;
		if(PlayerPrefs.GetInt("ON") == 0)
			audio.Play();								
		else if (PlayerPrefs.GetInt("ON") == 1)
			audio.Stop();
		
		
	}
	
	
	public virtual void Update ()
	{
		
		if(Input.touchCount > 0)
		{
			foreach(Touch touch in Input.touches)
			{
				if(touch.phase == TouchPhase.Began)
				{
					
					// Uses else-if, so when the two buttons overlap only home reacts to a touch
					// beginning.
					if(home.HitTest(touch.position))
					{
						
						home.texture = homeSelectors[0];
						if(PlayerPrefs.GetInt("ON") == 0)
							audio.PlayOneShot (button_click);								
						else if (PlayerPrefs.GetInt("ON") == 1)
							audio.Stop();
						
						
					}
					else if(next.HitTest(touch.position)  )
					{
						if(PlayerPrefs.GetInt("ON") == 0)
							audio.PlayOneShot (button_click);								
						else if (PlayerPrefs.GetInt("ON") == 1)
							audio.Stop();
						next.texture = nextSelectors[0];
						
					}
					
				}
				else if(touch.phase == TouchPhase.Ended)
				{
					// The release is tested separately from the press, so a touch that began
					// elsewhere but ends over a button still triggers it. homeSelectors needs two
					// entries and nextSelectors at least one.
					if(home.HitTest(touch.position)  )
					{
						AdmobAdds.Load_Interstitial();
						home.texture = homeSelectors[1];
						Application.LoadLevel("StartScene 1");
					}
					if(next.HitTest(touch.position)  )
					{
						AdmobAdds.Load_Interstitial();
						next.texture = nextSelectors[0];
						Application.LoadLevel("SelectLevel");
					}
				}
				
			}
		}
		
		
		
		
	}
	
	public virtual void Main()
	{
	}
}
