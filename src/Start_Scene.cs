/*
 * Serializable pair of 2D corner points, min and max, both defaulting to zero.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class Start_Scene : MonoBehaviour 
{
	public GUITexture play;
	public GUITexture audiob;
	public GUITexture share;
	public GUITexture more;
	public GUITexture credit;

	public Texture2D[] playSelectors;
	public Texture2D[] audiobSelectors;
	public Texture2D[] shareSelectors;
	public Texture2D[] moreSelectors;
	public Texture2D[] creditSelectors;

	public GameObject adGame;

	public AudioClip button_click;

	public virtual void Start()
	{
	HeyzapAds.start( "YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS );

		HZInterstitialAd.fetch(""); 

		// "first" reads 0 when it was never saved, so the first launch stores 1 and starts the
		// music with the sound-on icon without consulting "ON".
		if(PlayerPrefs.GetInt("first")==0)

				{

						PlayerPrefs.SetInt("first",1);

						audio.Play();

						audiob.texture = audiobSelectors [1];

			

				} else if(PlayerPrefs.GetInt("first")==1)

						{

		// Later launches follow the saved setting: 0 plays the music with icon 1, and 1 stops it
		// with icon 0.
		if(PlayerPrefs.GetInt("ON")==0) 


				
				{	
					audio.Play();
					audiob.texture = audiobSelectors [1];
				} 
			else if(PlayerPrefs.GetInt("ON")==1)


				{					
					audio.Stop();
					audiob.texture = audiobSelectors [0];
				}

						}

	}
	
	// Update is called once per frame
	public virtual void Update () 
	{

		if(Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))

		{

			Application.Quit();
			return;

		}

		if(Input.touchCount > 0)

		{
	
		// Every touch is checked, and each touch takes only the first button in the else-if chain
		// that contains it.
		foreach(Touch touch in Input.touches)

			if(touch.phase == TouchPhase.Began)
			{
				if(play.HitTest(touch.position)) 
					{

						if(PlayerPrefs.GetInt("ON")==0) 
				
							audio.PlayOneShot(button_click);
						else if(PlayerPrefs.GetInt("ON")==1)
							
						audio.Stop();								

						play.texture = playSelectors[0];

					} else if(audiob.HitTest(touch.position))
							
						{	
							// The click plays before the toggle, so it sounds even when switching
							// sound off. The toggle then flips "ON", the music and the icon
							// together, on touch start rather than release.
							audio.PlayOneShot(button_click);
			if(PlayerPrefs.GetInt("ON")==0) 

				
				{

					PlayerPrefs.SetInt("ON",1);

					audio.Stop();
					audiob.texture = audiobSelectors [0];
				} 

			else if(PlayerPrefs.GetInt("ON")==1)


				{
					PlayerPrefs.SetInt("ON",0);

					audio.Play();
					audiob.texture = audiobSelectors [1];
				}

		}
						else if(more.HitTest(touch.position)) 
						{

						if(PlayerPrefs.GetInt("ON")==0) 
				
							audio.PlayOneShot(button_click);
						else if(PlayerPrefs.GetInt("ON")==1)
							
						audio.Stop();	
									
						more.texture = moreSelectors[0];

					} 
						else if(credit.HitTest(touch.position))
							
						{	
							if(PlayerPrefs.GetInt("ON")==0) 
		
											audio.PlayOneShot(button_click);
						else if(PlayerPrefs.GetInt("ON")==1)
			
						audio.Stop();	

							credit.texture = creditSelectors[0];
						}	
			}
		
			else if(touch.phase == TouchPhase.Ended)
			{
				// Releasing over play loads the level selection scene, and the audio button needs
				// no work here.
				if(play.HitTest(touch.position)) 
				{
				play.texture = playSelectors[1];

				Application.LoadLevel("SelectLevel");

				} else if(audiob.HitTest(touch.position))
				{	
			
				} else if(more.HitTest(touch.position)) 
				{
				more.texture = moreSelectors[1];

				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");

				} else if(credit.HitTest(touch.position))
				{
				credit.texture = creditSelectors[1];
				}
			
			}
		

		}
	
}
}
