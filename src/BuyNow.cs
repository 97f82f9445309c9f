/*
 * Drives the buy button and the HUD around the shop overlay. A touch that ends on the button hides
 * the HUD, freezes game time and spawns the shop prefab. Later, when the static Shop.activate flag
 * is raised, the HUD and pause button are shown again.
 */
using UnityEngine;

public class BuyNow : MonoBehaviour {

	public GUITexture Buy;	
	public GameObject shop;
	public GameObject coins;
	public GameObject score;
	public GameObject lives;
	public GameObject boost;
	public GameObject pause;
	
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
			
		// Showing pause here makes the next check clear Shop.activate in the same frame, so the
		// flag only acts once.
		if(Shop.activate==true)
		{
			pause.active = true;
			
			coins.active = true;
			score.active = true;
			lives.active = true;
			boost.active = true;
			
			
		}
		
		if(pause.active==true)
		{Shop.activate = false;}
		
		if(Input.touchCount>0)
		{
			foreach (Touch t in Input.touches)
			{
				if(t.phase == TouchPhase.Began)
				{
					
					if(Buy.HitTest(t.position))
					{
					}
				}
				else if(t.phase == TouchPhase.Ended)
				{
					// Only a touch that ends on the button counts, so a drag that starts elsewhere
					// and ends on it still buys.
					if(Buy.HitTest(t.position))
					{
						coins.active = false;
						score.active = false;
						lives.active = false;
						boost.active = false;
						
						pause.active = false;
						
						
						// Update still runs at timeScale 0, so touches keep being read while the
						// shop is open.
						Time.timeScale = 0;
						Instantiate(
			                 shop, 
			                 new Vector3(-0.494f,-0.32f,0),
			                 Quaternion.identity);
														
					}
				}
			}
		}
	}
}
