/*
 * Keeps the player's coin total in a static field that is loaded from PlayerPrefs at start and
 * saved back every frame. addCoin adds a random amount and shows it briefly as a popup.
 */
using UnityEngine;
using System.Collections;

public class Coins : MonoBehaviour {
	
	public static int coin;
	public GUIText coin_Text;
	  public int[] RandomCoin; 
	public GUIText image;
	

	// Use this for initialization
	void Start () {
		
		coin = PlayerPrefs.GetInt("COINS");
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		PlayerPrefs.SetInt("COINS", Coins.coin);
		
		// Any negative total is reset to zero before it is displayed.
		if(coin <= 0)
		{
			coin = 0;
		}
		
		
		coin_Text.text = ""+coin;
	}
	
	 public IEnumerator addCoin()
	{
		
		
		// Random.Range on ints leaves out the upper bound, so any index of RandomCoin can be
		// picked, and the array must not be empty.
		int rand = RandomCoin[Random.Range(0,RandomCoin.Length)];
		
		coin = coin + rand;
		image.text = "+" + rand;
		
		// If the popup is already showing, it is switched off and on again, and a new 0.9-second
		// window starts.
		if(image.active == true)
		{
		image.active = false;
			 image.active = true;
			yield return new WaitForSeconds(0.9f);
			 image.active = false;
		}
		else
		{
		image.active = true;
		yield return new WaitForSeconds(0.9f);
		image.active = false;
		
		}
		
	
	}
}
