/*
 * Runs the level selection screen. Start reads the highest unlocked level, applies the saved sound
 * setting, sets LevelIndex to 0 and shows that level's best score. Update shows a lock image over
 * the current level while LevelIndex exceeds unlocked. It also handles the next, prev, back and
 * play buttons, which show selector 0 on touch start and selector 1 on release. LevelIndex is
 * zero-based and static, so Win_script reads which level was chosen. Scene names and saved keys
 * use LevelIndex + 1.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(AudioSource))]
public class selection : MonoBehaviour 
{
	/// <summary>
	/// Indexed like LevelIndex. Next and prev deactivate the old entry and activate the new one,
	/// and can reach index 4, so five entries are needed.
	/// </summary>
	public GameObject[] levels;
	
	[NonSerialized]
	public static int LevelIndex;
			
	public GUITexture lockedImg;

	public GUITexture next;
	public GUITexture prev;
	public GUITexture play;
	public GUITexture back;

	public GUITexture load;

	public Texture2D[] playSelectors;
	public Texture2D[] nextSelectors;
	public Texture2D[] prevSelectors;
	public Texture2D[] backSelectors;

	/// <summary>
	/// Highest playable zero-based index, which is 0 when the key was never saved, so only the
	/// first level is open.
	/// </summary>
	public int unlocked;

	public GUITexture badge;
	public Texture2D[] medales;

	public GUIText scoring;

	public AudioClip button_click;

	public virtual void Start () 
	{
		
		unlocked = PlayerPrefs.GetInt("unlocked");
		if(PlayerPrefs.GetInt("ON")==0) 

				
			audio.Play();

		else if(PlayerPrefs.GetInt("ON")==1)


			audio.Stop();

		// Each visit starts at the first level, and shows its best score.
		LevelIndex = 0;

					this.bestScore();

	}
	
	// Update is called once per frame
	public virtual void Update () 
	{

		// For example, with unlocked 1 and LevelIndex 2 the lock shows, moved to that level's
		// height while keeping its own x and z.
		if(LevelIndex>unlocked)
		{
		lockedImg.active = true;
		Vector3 lockedPosition = lockedImg.transform.position;
		lockedPosition.y = levels[LevelIndex].transform.position.y;
		lockedImg.transform.position = lockedPosition;
		} else 
		lockedImg.active = false;

		if(Input.touchCount > 0)
		{
		foreach(Touch touch in Input.touches)



			if(touch.phase == TouchPhase.Began)
			{
				if(next.HitTest(touch.position)) 

					{

								

								if(PlayerPrefs.GetInt("ON")==0) 
										audio.PlayOneShot(button_click);
			
							else if(PlayerPrefs.GetInt("ON")==1)

			   					audio.Stop();			
										

								next.texture = nextSelectors[0];

								// Caps the index at 4: from 3 it steps to 4, and at 4 the press
								// only changes the texture.
								if(LevelIndex <= 3)

								{

								LevelIndex ++;

								levels[LevelIndex-1].active = false;
								levels[LevelIndex].active = true;

								this.bestScore();

}

					} else if(prev.HitTest(touch.position))

					{

		if(PlayerPrefs.GetInt("ON")==0) 			
			
					audio.PlayOneShot(button_click);
			
		else if(PlayerPrefs.GetInt("ON")==1)

			    audio.Stop();						

								prev.texture = prevSelectors[0];
		
							// Stepping back hides the loading image that a play press may have
							// shown.
							load.active = false;	

							if(LevelIndex >= 1)
							{
									
							LevelIndex --;

							levels[LevelIndex+1].active = false;
							levels[LevelIndex].active = true;
							

						this.bestScore();									

						}

				} else if(back.HitTest(touch.position))
						
					{


					if(PlayerPrefs.GetInt("ON")==0) 

				
						audio.PlayOneShot(button_click);
		
					else if(PlayerPrefs.GetInt("ON")==1)
	
									audio.Stop();
						back.texture = backSelectors[0];

					} else if(play.HitTest(touch.position))
						
					{

										

			if(PlayerPrefs.GetInt("ON")==0) 
					
							audio.PlayOneShot(button_click);

			else if(PlayerPrefs.GetInt("ON")==1)

							audio.Stop();						

						play.texture = playSelectors[0];

						// The loading image appears only for a playable level, matching the check
						// that gates loading the scene on release.
						if(LevelIndex <= unlocked)

							load.active = true;

					}

			}

			else if(touch.phase == TouchPhase.Ended)

			{
				if(next.HitTest(touch.position)) 
					next.texture = nextSelectors[1];
				else if(prev.HitTest(touch.position)) 
					prev.texture = prevSelectors[1];
				else if(back.HitTest(touch.position))
				{
					back.texture = backSelectors[1];

					Application.LoadLevel("StartScene 1");
				}
				
				// This is a separate if rather than else-if, so play is checked even after a
				// button above matched.
				if(play.HitTest(touch.position)) 
				{
					play.texture = playSelectors[1];
				if(LevelIndex <= unlocked)
				Application.LoadLevel("Level"+(LevelIndex+1));

				}
			
			}
		

		}
	
}

	public virtual void levelRating()
	{
		Debug.Log(PlayerPrefs.GetInt("badge"+(LevelIndex+1)));

		int  medal = PlayerPrefs.GetInt("badge"+(LevelIndex+1));

						// A saved 0 hides the badge, and 1 and 2 show medales[0] and medales[1].
						// Any other value leaves the badge as it was.
						if(medal==(0))

							badge.active = false;
						
						else if(medal==(1))
						{

							badge.active = true;

							badge.texture = medales[0];
						}
						else if(medal==(2))
						{
							badge.active = true;
							
							badge.texture = medales[1];

						}
	}

	public virtual void bestScore()
	{
			// The key is one-based, so LevelIndex 2 reads "BEST3", and a level never scored shows
			// 0.
			int score = PlayerPrefs.GetInt("BEST"+(LevelIndex+1));
			scoring.text = ""+score;

	}
}
