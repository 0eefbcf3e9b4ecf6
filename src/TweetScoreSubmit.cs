using UnityEngine;
/// <summary>
/// Opens Twitter's tweet page with the score saved as GameScore.
/// </summary>
public class TweetScoreSubmit : MonoBehaviour
{
	
	void Start()
	{
	}
	
	void Update()
	{
	}
	
	public void PostTweet()
	{
		string text = "I punched " + PlayerPrefs.GetInt("GameScore") + " times. Can you beat me?";
		Application.OpenURL("https://twitter.com/intent/tweet?text=" + System.Uri.EscapeDataString(text));
	}
}
