/*
 * Runs the bag store and its more-coins panel, keeping which bags are owned, the selected bag and
 * the coin total in PlayerPrefs under "Bag1Purchased"/"Bag2Purchased"/"Bag3Purchased",
 * "BagSelected" and "Coins". Each button has a press-down handler that shows a down sprite and a
 * release handler that acts. Panels open and close by tweening their y position between on-screen
 * values and 14. The static GameOverPopUp.popUpAppear flag is set while the store is open and
 * stops it opening again or during play (Play.gameStart).
 */
using UnityEngine;

public class Store : MonoBehaviour
{
   /*Bags upgrades*/
	public SpriteRenderer
	storePurchaseButton1;
	
	public SpriteRenderer
	storePurchaseButton2;
	
	public SpriteRenderer
	storePurchaseButton3;
	
	public Sprite
	storePurchaseDownSprite;
	
	public Sprite
	storePurchaseUpSprite;
	
	public Sprite
	storePurchasedBlank;
	
	public Sprite
	storePurchaseTick;
	
	/*Bag SpriteRenderer*/
	public SpriteRenderer
	StorePopUp;
	
	/*More coins*/
	public SpriteRenderer
	MoreCoinButton;
	
	public Sprite
	MoreCoinDownSprite;
	
	public Sprite
	MoreCoinUpSprite;
	
	public Sprite
	Ja_MoreCoinDownSprite;
	
	public Sprite
	Ja_MoreCoinUpSprite;
	
	public Sprite
	Ch_MoreCoinDownSprite;
	
	public Sprite
	Ch_MoreCoinUpSprite;
	
	public Sprite
	Fr_MoreCoinDownSprite;
	
	public Sprite
	Fr_MoreCoinUpSprite;
	
	public Sprite
	Ge_MoreCoinDownSprite;
	
	public Sprite
	Ge_MoreCoinUpSprite;
	 
	/*Store Button*/
	public SpriteRenderer
	storeBackButton;
	
	public Sprite
	storeBackDownSprite;
	
	public Sprite
	storeBackUpSprite;
	
	public SpriteRenderer
	storeButton;
		
	public Sprite
	StoreNormalSprite;
	
	public Sprite
	StoreDownSprite;
	
	/*Bag Image*/
	public SpriteRenderer
	Bag1Image;
	
	public SpriteRenderer
	Bag2Image;
	
	public SpriteRenderer
	Bag3Image;
	
	public Sprite
	Bag1Sprite;
	
	public Sprite
	Bag2Sprite;
	
	public Sprite
	Bag3Sprite;	
	
	/*For Ad remove*/
	public SpriteRenderer
	adRemove;
		
	
	public SpriteRenderer
	MoreCoinBackButton;
	
	public Sprite
	MoreCoinBackDownSprite;
	
	public Sprite
	MoreCoinBackUpSprite;
	
	public SpriteRenderer
	MoreCoinPopUp;
	
	/// <summary>
	/// Restores button sprites from saved state. PlayerPrefs.GetInt gives 0 for a missing key, so
	/// on a fresh install no branch matches and the buttons keep their scene sprites.
	/// </summary>
	void Start()
	{
		if(PlayerPrefs.GetInt("Bag1Purchased")==1)
		{
			storePurchaseButton1.sprite=storePurchasedBlank;
		}
		if(PlayerPrefs.GetInt("Bag2Purchased")==1)
		{
			storePurchaseButton2.sprite=storePurchasedBlank;
		}
		if(PlayerPrefs.GetInt("Bag3Purchased")==1)
		{
			storePurchaseButton3.sprite=storePurchasedBlank;
		}
		// The selected check runs after the purchased checks so the tick replaces the blank on the
		// chosen bag.
		if(PlayerPrefs.GetInt("BagSelected")==1)
		{
			storePurchaseButton1.sprite=storePurchaseTick;
		}
		else if(PlayerPrefs.GetInt("BagSelected")==2)
		{
			storePurchaseButton2.sprite=storePurchaseTick;
		}
		else if(PlayerPrefs.GetInt("BagSelected")==3)
		{
			storePurchaseButton3.sprite=storePurchaseTick;
		}
	}
	
	/// <summary>
	/// Clears the popup flag and slides the more-coins panel back up to y=14 over one second.
	/// </summary>
	void MoreCoin_Back(){
		GameOverPopUp.popUpAppear=false;		
     	MoreCoinBackButton.sprite=MoreCoinBackUpSprite;
     	iTween.MoveTo(MoreCoinPopUp.gameObject,new Vector3(0,14,0),1);
    }

	void MoreCoin_Back1(){
     	MoreCoinBackButton.sprite=MoreCoinBackDownSprite;
    }
	
	/// <summary>
	/// Returns early during play or while another popup is up. It then sets the flag itself, so
	/// repeated presses do nothing until it is cleared.
	/// </summary>
	void storePressed()
	{
		if(Play.gameStart==true||GameOverPopUp.popUpAppear==true)
			return;		
		GameOverPopUp.popUpAppear=true;
		storeButton.sprite=StoreNormalSprite;
		
		// When FullVersion is 1, the ad-remove item is hidden before the panel slides in.
		if(PlayerPrefs.GetInt("FullVersion")==1)
			adRemove.enabled=false;
		
		iTween.MoveTo(StorePopUp.gameObject,new Vector3(0,5.5f,0),1);
	}
	
	
	void storePressed1()
	{
		// Uses the same guard as storePressed so the down sprite does not show when the store
		// cannot open.
		if(Play.gameStart==true||GameOverPopUp.popUpAppear==true)
			return;
		storeButton.sprite=StoreDownSprite;
	}
	
	void storeBackPressed()
	{
		storeBackButton.sprite=storeBackUpSprite;
		
		iTween.MoveTo(StorePopUp.gameObject,new Vector3(0,14,0),1);
		
		// Shows the selected bag's sprite on all three bag images. With BagSelected at 0 the
		// images are left as they were.
		if(PlayerPrefs.GetInt("BagSelected")==1)
		{
			Bag1Image.sprite=Bag1Sprite;
			Bag2Image.sprite=Bag1Sprite;
			Bag3Image.sprite=Bag1Sprite;
		}
		else if(PlayerPrefs.GetInt("BagSelected")==2)
		{
			Bag1Image.sprite=Bag2Sprite;
			Bag2Image.sprite=Bag2Sprite;
			Bag3Image.sprite=Bag2Sprite;
		}
		else if(PlayerPrefs.GetInt("BagSelected")==3)
		{
			Bag1Image.sprite=Bag3Sprite;
			Bag2Image.sprite=Bag3Sprite;
			Bag3Image.sprite=Bag3Sprite;
		}
		
		// The flag is cleared 0.3 seconds later by method name, so renaming deactivatePopUp stops
		// it from being called.
		LeanTween.delayedCall(gameObject,0.3f,"deactivatePopUp");		
	}
	
	void deactivatePopUp()
	{
		GameOverPopUp.popUpAppear=false;
	}
	
	void storeBackPressed1()
	{
		storeBackButton.sprite=storeBackDownSprite;
	}
	
	void storeMorecoinPressed()
	{
		// Compares the name of the Application.systemLanguage enum value as a string. Any language
		// not listed falls through to the default sprites.
		string SystemLanguage=Application.systemLanguage.ToString();

 		 	/*Store*/
		if(SystemLanguage =="Japanese"||SystemLanguage=="JP")
		{
	 		MoreCoinButton.sprite=Ja_MoreCoinUpSprite;			    
	 	}

	 	else if(SystemLanguage =="Chinese"||SystemLanguage=="SC"||SystemLanguage=="TraditionalChinese"||SystemLanguage=="TC")
		{
	 		MoreCoinButton.sprite=Ch_MoreCoinUpSprite;
 		} 

 		else if(SystemLanguage =="German")
		{
	 		MoreCoinButton.sprite=Ge_MoreCoinUpSprite;
		}

		else if(SystemLanguage =="French")
		{
	 		MoreCoinButton.sprite=Fr_MoreCoinUpSprite;
		} 

		else
		{
			MoreCoinButton.sprite=MoreCoinUpSprite;
		}
		// Swaps the store panel for the more-coins panel. The popup flag stays true until
		// MoreCoin_Back clears it.
		iTween.MoveTo(StorePopUp.gameObject,new Vector3(0,14,0),1);
		iTween.MoveTo(MoreCoinPopUp.gameObject,new Vector3(0,5.8f,0),1);
	}

	/// <summary>
	/// Uses the same language mapping as storeMorecoinPressed, but sets the down sprites and moves
	/// no panels.
	/// </summary>
	void storeMorecoinDownPressed()
	{
		string SystemLanguage=Application.systemLanguage.ToString();

 		 	/*Store*/
		if(SystemLanguage =="Japanese"||SystemLanguage=="JP")
		{
	 		MoreCoinButton.sprite=Ja_MoreCoinDownSprite;
	 	}

	 	else if(SystemLanguage =="Chinese"||SystemLanguage=="SC"||SystemLanguage=="TraditionalChinese"||SystemLanguage=="TC")
		{
	 		MoreCoinButton.sprite=Ch_MoreCoinDownSprite;
		} 

		else if(SystemLanguage =="German")
		{
	 		MoreCoinButton.sprite=Ge_MoreCoinDownSprite;
		}

		else if(SystemLanguage =="French")
		{
	 		MoreCoinButton.sprite=Fr_MoreCoinDownSprite;
		} 

		else
		{
			MoreCoinButton.sprite=MoreCoinDownSprite;
		}
		
	}
	void Update()
	{


	}

	void storeBag1UpPressed()
	{	
				// An owned bag is only reselected, with no charge.
				if(PlayerPrefs.GetInt("Bag1Purchased")==1)
				{
					PlayerPrefs.SetInt("BagSelected",1);					
					resetAllBag();
					storePurchaseButton1.sprite=storePurchaseTick;
				}
				else
				{
				int totalCoin=0;
				totalCoin=PlayerPrefs.GetInt("Coins");
				// A bag costs 500 coins. For example, 730 coins saves 230 and marks the bag owned
				// and selected. Below 500 nothing changes and no message is shown.
				if(totalCoin>=500)
				{
					totalCoin=totalCoin-500;
					PlayerPrefs.SetInt("BagSelected",1);
					
					PlayerPrefs.SetInt("Coins",totalCoin);
					PlayerPrefs.SetInt("Bag1Purchased",1);
					// BagSelected is saved first so that resetAllBag moves the tick to this bag.
					resetAllBag();
					storePurchaseButton1.sprite=storePurchaseTick;
				}
				}
	}
	
	void storeBag1DownPressed()
	{	
		
	}
	
	void storeBag2UpPressed()
	{	
				// Same flow as storeBag1UpPressed for bag 2.
				if(PlayerPrefs.GetInt("Bag2Purchased")==1)
				{
					PlayerPrefs.SetInt("BagSelected",2);	
					
					resetAllBag();
					storePurchaseButton2.sprite=storePurchaseTick;
				}
				else
				{
				int totalCoin=0;
				totalCoin=PlayerPrefs.GetInt("Coins");
				if(totalCoin>=500)
				{
					totalCoin=totalCoin-500;
					PlayerPrefs.SetInt("BagSelected",2);	
					
					PlayerPrefs.SetInt("Coins",totalCoin);
					PlayerPrefs.SetInt("Bag2Purchased",1);
					resetAllBag();
					storePurchaseButton2.sprite=storePurchaseTick;
				}
				}
	}
	
	void storeBag2DownPressed()
	{	
		
	}
	
	void storeBag3UpPressed()
	{	
				// Same flow as storeBag1UpPressed for bag 3.
				if(PlayerPrefs.GetInt("Bag3Purchased")==1)
				{
					PlayerPrefs.SetInt("BagSelected",3);	
					
					resetAllBag();
					storePurchaseButton3.sprite=storePurchaseTick;
				}
				else
				{
				
				int totalCoin=0;
				totalCoin=PlayerPrefs.GetInt("Coins");
				if(totalCoin>=500)
				{
					totalCoin=totalCoin-500;
					PlayerPrefs.SetInt("BagSelected",3);	
					
					PlayerPrefs.SetInt("Coins",totalCoin);
					PlayerPrefs.SetInt("Bag3Purchased",1);		
					resetAllBag();
					storePurchaseButton3.sprite=storePurchaseTick;
				}
				}
	}
	
	void storeBag3DownPressed()
	{	
		
	}
	
	/// <summary>
	/// Redraws the purchase buttons from PlayerPrefs. Every owned button is set to blank, which
	/// removes any old tick, and then the selected one gets the tick. Buttons for unowned bags are
	/// not touched.
	/// </summary>
	void resetAllBag()
	{	
		if(PlayerPrefs.GetInt("Bag1Purchased")==1)
		{
			storePurchaseButton1.sprite=storePurchasedBlank;
		}
		if(PlayerPrefs.GetInt("Bag2Purchased")==1)
		{
			storePurchaseButton2.sprite=storePurchasedBlank;
		}
		if(PlayerPrefs.GetInt("Bag3Purchased")==1)
		{
			storePurchaseButton3.sprite=storePurchasedBlank;
		}
		if(PlayerPrefs.GetInt("BagSelected")==1)
		{
			storePurchaseButton1.sprite=storePurchaseTick;
		}
		else if(PlayerPrefs.GetInt("BagSelected")==2)
		{
			storePurchaseButton2.sprite=storePurchaseTick;
		}
		else if(PlayerPrefs.GetInt("BagSelected")==3)
		{
			storePurchaseButton3.sprite=storePurchaseTick;
		}
	}
}
