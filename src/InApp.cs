using UnityEngine;
using System.Runtime.InteropServices;

public class InApp : MonoBehaviour {

	public SpriteRenderer buy1000CoinsButton;
	public SpriteRenderer buy2000CoinsButton;
	public SpriteRenderer buy5000CoinsButton;
	public SpriteRenderer buy10000CoinsButton;
	public Sprite buy1000CoinsDown;
	public Sprite buy1000CoinsUp;
	public Sprite buy2000CoinsDown;
	public Sprite buy2000CoinsUp;
	public Sprite buy5000CoinsDown;
	public Sprite buy5000CoinsUp;
	public Sprite buy10000CoinsDown;
	public Sprite buy10000CoinsUp;
	
	public SpriteRenderer AdremvoeButton;
	public Sprite AdRemoveDown;
	public Sprite AdRemoveUp;
	
	public SpriteRenderer restoreButton;
	public Sprite restoreDown;
	public Sprite restoreUp;
    #region InApp
    #if UNITY_IPHONE
	[DllImport("__Internal")]
	public static extern void PurchaseItem(int PurchaseItem);
	
	[DllImport("__Internal")]
	public static extern void RestoreProduct();
    #endif
	#endregion
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//Platform Specific InApp Call
	public static void CallInAppPurchase(int itemNo) {
        #if UNITY_IPHONE
		PurchaseItem (itemNo);
        #endif
	}
	//Platform Specific Inapp response
	public void InPurchaseDone(string message) {
		print (message);
		if (message == "1000") {
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 1000);
		} else if (message=="2000") {
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 2000);
		} else if (message == "5000") {
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 5000);
		} else if (message == "10000") {
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 10000);
		} else if (message == "2") {
			print ("adremoved");
			PlayerPrefs.SetInt("FullVersion", 1);
            #if UNITY_IPHONE
			AdMobPluginiOS.HideBannerView(); 
            #endif
			AdremvoeButton.enabled = false;
		}
	}
}
