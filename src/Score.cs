/*
 * Keeps the running score in a static field that other scripts share. Start resets it to 0, and
 * each frame Update saves it under "SCORE" and shows it.
 */
using UnityEngine;

public class Score : MonoBehaviour {
	public  GUIText scoring ;
	public static int score;
	public GUITexture scoreImage;
	private float x;
	private float y;
	private Vector2 resolution ;
	
public void Start () {
		resolution  = new Vector2(Screen.width, Screen.height);
		x = Screen.width/1366f;
		y = Screen.height/768f;
		
		
		score = 0;
		
	}//close start function
	
	public void Update () {
	
	PlayerPrefs.SetInt("SCORE",score);
		
		scoring.text = Score.score.ToString();	
	}//close function
	
	public virtual void addScore(){ 
			
	}
}//closes class
