/*
 * Runs a timed round. startGamePlay picks a light interval from Play.powerUpTime and starts two
 * self-repeating coroutines. lightStart lights one random bag out of three on each cycle, and
 * timerStart counts timerCount down once a second on DisplayScore. Both stop when timerCount
 * reaches 0 or Play.reply is set. The timer then either saves the punch count and opens the popup,
 * or resets the count on reply.
 */
using UnityEngine;
using System.Collections;

public class GamePlay : MonoBehaviour {

	//yellow png light
	public SpriteRenderer[] yellowLight;

	//bag light
	public SpriteRenderer[] bagLight;

	//Sprites
	public Sprite[] bagLightNormalSprite;
	public Sprite[] bagLightSprite;

	//Display Score Scripts
	public DisplayScore displayScore;

	//Random Number from 0-2
	public static int randomNumber;

	//Timer Count
	public static int timerCount;

	//Game TIme
	public int GameTime;

	//FB and Tweet Script
	public FbScoreSubmit fbSharing;
	public TweetScoreSubmit tweetSharing;

	//ScoreScript
	public Score scoreScript;

	//GameOver PopUp
	public GameOverPopUp gameOver;

	//selected Bag to change the light
	public int selectedBag;

	//To repeat the timer wait
	public float repeatTimer;

	public static bool lightOn;
	// Use this for initialization
	void Start () {
		yellowLight [0].enabled = false;
		yellowLight [1].enabled = false;
		yellowLight [2].enabled = false;

		// BagSelected is read as 1-based, so bag 1 uses sprite index 0.
		selectedBag = PlayerPrefs.GetInt ("BagSelected");
		bagLight [0].sprite = bagLightNormalSprite [selectedBag - 1];
		bagLight [1].sprite = bagLightNormalSprite [selectedBag - 1];
		bagLight [2].sprite = bagLightNormalSprite [selectedBag - 1];
		// timerStart decrements before it displays, so it shows 29 first and the round ends about
		// 30 seconds later.
		timerCount = 30;
		GameTime = 30;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	//Starting Game Launch
	public void startGamePlay() {
		selectedBag = PlayerPrefs.GetInt ("BagSelected");
		// Higher levels shorten the cycle. Any other value keeps the previous repeatTimer.
		if (Play.powerUpTime == 1) {
			repeatTimer = 1f;
		} else if (Play.powerUpTime == 2) {
			repeatTimer = 0.7f;
		} else if (Play.powerUpTime == 3){
			repeatTimer = 0.5f;
		}
		StartCoroutine (lightStart ());
		StartCoroutine (timerStart ());
	}

	//Game Launch of light
	IEnumerator lightStart() {
		// The integer overload excludes the upper bound, so the index is 0, 1 or 2, matching the
		// three lights.
		randomNumber = Random.Range (0, 3);

		yellowLight [0].enabled = false;
		yellowLight [1].enabled = false;
		yellowLight [2].enabled = false;

		bagLight [0].sprite = bagLightNormalSprite [selectedBag - 1];
		bagLight [1].sprite = bagLightNormalSprite [selectedBag - 1];
		bagLight [2].sprite = bagLightNormalSprite [selectedBag - 1];

		// Each cycle is dark for repeatTimer / 5 and lit for repeatTimer / 1.25. At level 1 that
		// is 0.2 s off and 0.8 s on, one second in all.
		yield return new WaitForSeconds (repeatTimer/5);

		lightOn = true;
		yellowLight [randomNumber].enabled = true;

		bagLight [randomNumber].sprite = bagLightSprite [selectedBag - 1];

		yield return new WaitForSeconds (repeatTimer/1.25f);
		if (timerCount != 0 && !Play.reply) {
			yield return StartCoroutine (lightStart ());
		} else {
			yellowLight [0].enabled = false;
			yellowLight [1].enabled = false;
			yellowLight [2].enabled = false;

			bagLight [0].sprite = bagLightNormalSprite [selectedBag - 1];
			bagLight [1].sprite = bagLightNormalSprite [selectedBag - 1];
			bagLight [2].sprite = bagLightNormalSprite [selectedBag - 1];

			Play.gameStart = false;
		}
	}

	//Game Timer Function
	IEnumerator timerStart() {
		timerCount--;
		displayScore.UpdateTime (timerCount);
		yield return new WaitForSeconds (1f);
		if (timerCount != 0 && !Play.reply) {
			yield return StartCoroutine (timerStart ());
		} else {
			print ("false condition");
			if (!Play.reply) {
				// The punch count is stored before showPopUp, which reads it back as GameScore.
				PlayerPrefs.SetInt ("GameScore", Score.punchCount);
				gameOver.showPopUp ();
			} else {
				Score.punchCount = 0;
			}
		}
	}

	//Share to FB
	void shareScoreToFB() {
		PlayerPrefs.SetInt ("GameScore", Score.punchCount);
		fbSharing.FBSubmit ();
	}

	//Share to Twitter
	void shareScoreToTwitter() {
		PlayerPrefs.SetInt ("GameScore", Score.punchCount);
		tweetSharing.PostTweet ();
	}

}
