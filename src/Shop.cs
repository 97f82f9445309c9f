/*
 * Runs a touch-driven upgrade shop. Each frame it rereads the coin balance and fire level from
 * PlayerPrefs, shows each upgrade level as a bar texture, and checks touches on the back button
 * and three buy buttons. A touch that begins on a buy button shows its pressed texture. With at
 * least 500 coins, it also raises that upgrade and deducts 500 from PlayerPrefs, the local counter
 * and the static Coins.coin. A touch that ends restores the released texture.
 */
using UnityEngine;

public class Shop : MonoBehaviour {
	public GUITexture back;
	public GUITexture buyFire; 
	public GUITexture buyBoost; 
	public GUITexture buyLife; 
	public Texture2D[] backSelectors ;
	public Texture2D[] buySelectors ;
	public GUITexture gunType; 
	public GUITexture ExtLife; 
	public GUITexture powAttack;
	public Texture2D[]bar_array; 
	public GUIText coinText;
	public int coinCounter ;
	public int count;
	public int lifeLevel;
	public int pow;
	public int fire;
	public GameObject coins;
	public GameObject score;
	public GameObject lives;
	public GameObject boost;
	public GameObject pause;
	public static bool activate; 
	public void Start () {
		// The life and boost levels are loaded once here; after that, the purchase code keeps them
		// in step with PlayerPrefs.
		lifeLevel =PlayerPrefs.GetInt("lives");
		pow =PlayerPrefs.GetInt("Boost"); 
		
	}
	
	// Update is called once per frame
	public void Update () {
		coinCounter = PlayerPrefs.GetInt("COINS");
		coinText.text = ""+ coinCounter;
		fire = PlayerPrefs.GetInt("fire");
		
		
		// The clamp runs after coinText is set, so a negative stored balance still shows as
		// negative this frame; only the local copy becomes 0.
		if(coinCounter <= 0) coinCounter = 0;
		
		// Levels 0 to 4 map straight to bar_array[0] through [4]; any other value leaves the
		// texture unchanged.
		switch(lifeLevel){
				case 0:
					
						ExtLife.texture = bar_array[0];
						
						break;
						
				case 1:
				
						ExtLife.texture = bar_array[1];
						
						break;
						
				case 2:
					
						ExtLife.texture = bar_array[2];
						
						break;
						
				case 3:
				
						ExtLife.texture = bar_array[3];
						
						break;
						
				case 4:
				
						ExtLife.texture = bar_array[4];
						
						break;
		
		}//closes switch statement
		
		switch(pow){
				case 0:
					
						powAttack.texture = bar_array[0];
						
						break;
						
				case 1:
				
						powAttack.texture = bar_array[1];
						
						break;
						
				case 2:
					
						powAttack.texture = bar_array[2];
						
						break;
						
				case 3:
				
						powAttack.texture = bar_array[3];
						
						break;
						
				case 4:
				
						powAttack.texture = bar_array[4];
						
						break;
		
		}//closes switch statement
		
		// The gun level is offset by two: fire 0, 1 and 2 show bar_array[2], [3] and [4].
		switch(fire){
				case 0:
					
						gunType.texture = bar_array[2];
						
						break;
						
				case 1:
				
						gunType.texture = bar_array[3];
						
						break;
						
				case 2:
					
						gunType.texture = bar_array[4];
						
						break;
		
		}//closes switch statement
		
		if(Input.touchCount > 0){
			
			foreach(Touch t in Input.touches){
				 
				 if(t.phase == TouchPhase.Began){
					
					
					if(back.HitTest(t.position)){
							
							back.texture = backSelectors[0];
							
							
					}else if(buyFire.HitTest(t.position)){
						
							buyFire.texture = buySelectors[0];
							
								// The first paid purchase sets fire to 1 and marks "purchased",
								// and a later one sets fire to 2. With fewer than 500 coins, fire
								// is set to 0 instead.
								if(PlayerPrefs.GetInt("COINS") >= 500){
									
									if(PlayerPrefs.GetInt("purchased") == 0){
										
											Debug.Log("OURBUY" + PlayerPrefs.GetInt("purchased"));
											PlayerPrefs.SetInt("fire",1);
											Debug.Log("fire" + PlayerPrefs.GetInt("fire"));
											PlayerPrefs.SetInt("purchased",1);
											
									}
									else if(PlayerPrefs.GetInt("purchased") == 1){
										
										PlayerPrefs.SetInt("fire",2);
									}
										
										// Both branches above share this deduction; for example,
										// 1200 coins become 700, which is saved under COINS and
										// shown at once.
										coinCounter -= 500;
										Coins.coin -= 500;//cap letter in class
										coinText.text = ""+ coinCounter;
										PlayerPrefs.SetInt("COINS",coinCounter);
										
								}else PlayerPrefs.SetInt("fire",0);
						
						
					}else if(buyBoost.HitTest(t.position)){
						
							buyBoost.texture = buySelectors[0];
							
								// Boost is capped at 4 to match the five bar textures; for
								// example, pow 3 with 600 coins becomes pow 4 with 100 coins.
								if(pow < 4 && PlayerPrefs.GetInt("COINS") >= 500){
										pow +=1;
										PlayerPrefs.SetInt("Boost",pow);
										Debug.Log("pow" + pow);
										coinCounter -= 500;
										Coins.coin -= 500;//cap letter in class
										coinText.text = ""+ coinCounter;
										PlayerPrefs.SetInt("COINS",coinCounter);
										
								}
								
						
						
					}else if(buyLife.HitTest(t.position)){
						
							buyLife.texture = buySelectors[0];
							
								if(lifeLevel < 4  && PlayerPrefs.GetInt("COINS") >= 500){
										
										lifeLevel +=1;
									 	
									 	Debug.Log("lives"+lifeLevel);
									 	PlayerPrefs.SetInt("lives",lifeLevel);
									 	
									 		coinCounter -= 500;
											Coins.coin -= 500;//cap letter in class
											coinText.text = ""+ coinCounter;
											PlayerPrefs.SetInt("COINS",coinCounter);
									 		
								}//close if statement
							
							
							
							
							}
							
				}else if(t.phase == TouchPhase.Ended){
					
					
					// Ending a touch on back sets timeScale to 1, destroys this shop object, then
					// raises the static activate flag.
					if(back.HitTest(t.position)){
							
							back.texture = backSelectors[1];
							Time.timeScale = 1;
							Destroy(transform.gameObject);
							activate = true;
							
							
					}
					
					if(buyFire.HitTest(t.position)){
						
							buyFire.texture = buySelectors[1];
						
						
					}
					
					if(buyBoost.HitTest(t.position)){
						
							buyBoost.texture = buySelectors[1];
						
						
					}
					
					if(buyLife.HitTest(t.position)){
						
							buyLife.texture = buySelectors[1];
						
						
					}
		
				}//closes if statement
			
			}//closes foreach
		
		}
	}
}
