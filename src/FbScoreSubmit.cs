/*
 * Posts the saved game score to a Facebook feed from an in-game button. The first FBSubmit runs
 * FB.Init. Its callback marks the component as initialized and logs in with publish permission,
 * and a successful login posts the feed. Later presses post directly.
 */
using UnityEngine;
using Facebook;

public class FbScoreSubmit : MonoBehaviour {
	
	private bool isInit = false;
	public string FeedLinkCaption = string.Empty;

	// Use this for initialization
	void Start () {
		
	}
	
	#region FBInit

	//Initializing Facebook
	void CallFBInit()
	{
		FB.Init(OnInitComplete, OnHideUnity);
	}

	void OnInitComplete()
	{
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		// This is set before login, so later FBSubmit calls skip Init even if this login fails or
		// is cancelled.
		isInit = true;
		CallFBLogin ();
	}
	
	void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}

	#endregion

	#region FBLogin
	void CallFBLogin()
	{
		FB.Login("email,publish_actions", LoginCallback);
	}
	
	void LoginCallback(FBResult result)
	{
		if (result.Error != null)
		{
			print("Error Response:\n" + result.Error);
		}
		else if (!FB.IsLoggedIn)
		{
			print("Login cancelled by Player");
		}
		else
		{
			CallFBFeed();
		}
	}
	
	void CallFBLogout()
	{
		FB.Logout();
	}

	#endregion

	#region FB Feed
	//In Game FB Button Fn
	public void FBSubmit() {
		if (!isInit) {
			CallFBInit ();
		} else {
			CallFBFeed();
		}
	}

	#endregion
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void Callback(FBResult response)
	{
		Debug.Log(response.Text);
	}

	//FB Submition
	void CallFBFeed()
	{
		// Reads GameScore, which GamePlay stores just before it calls FBSubmit. A missing key
		// reads as 0.
		FeedLinkCaption = "I punched " + PlayerPrefs.GetInt ("GameScore").ToString () + " times in Speed Bag. Can you beat me?";
		FB.Feed (string.Empty, "https://speedbaggame.example/", FeedLinkCaption, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
	}
}
