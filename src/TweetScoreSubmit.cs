using UnityEngine;
/// <summary>
/// PostTweet has no body, so calling it does nothing.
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
	}
}
