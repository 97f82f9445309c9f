/*
 * Draws the win screen with immediate-mode GUI: a full-screen background, a title, a trophy and
 * the score saved under "SCORE". It also draws three buttons. Replay sets Score.score to 0 and
 * reloads the level that selection.LevelIndex records, Next Level loads the one after it, and Exit
 * quits. Update also quits on the Android back key.
 */
using UnityEngine;

public class Win_script : MonoBehaviour 
{

		public GUIStyle bgImage;

		public GUIStyle rbutton;

		public GUIStyle winText;

		public Texture2D Trophy;

		public GUIStyle text;

	public virtual void Start () 
	{
	}

	public virtual void Update () 

	{
			if(Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))

		{

			Application.Quit();
						

		}
	}

	public virtual void OnGUI()
	{
		GUI.Box(new Rect(0,0, Screen.width, Screen.height), "",bgImage);

		GUI.Label ( new Rect(Screen.width/2-50, Screen.height/2-380,300,300), "YOU WON", winText );

				GUI.Label ( new Rect(Screen.width/2-50, Screen.height/2-300,60,80), Trophy );

				GUI.Label ( new Rect(Screen.width/2+20, (Screen.height/2)-300,50,50), ""+PlayerPrefs.GetInt("SCORE"), text);

		if(GUI.Button(new Rect(Screen.width/2-50, Screen.height/2-200, 120, 40), "REPLAY", rbutton))
		{
			Score.score = 0;

			int i = selection.LevelIndex;

			// Scene names are one-based, so LevelIndex 0 reloads "Level1", while Next Level below
			// loads "Level2" for the same index.
			Application.LoadLevel("Level"+(i+1));

			Debug.Log("sss"+(i+1));

		}
		if(GUI.Button(new Rect(Screen.width/2-50, Screen.height/2-140, 120, 40), "Next Level", rbutton))
		{

			int i = selection.LevelIndex;

			Application.LoadLevel("Level"+(i+2));	

		}

			if(GUI.Button(new Rect(Screen.width/2-50, Screen.height/2-80, 120, 40), "EXIT", rbutton))
		{
			Application.Quit();
		}
	}
}
