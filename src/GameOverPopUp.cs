/*
 * Runs the end-of-round popup. showPopUp reads the punch count saved as GameScore and draws it as
 * five sprite digits. It then adds coins by punch band, keeps the best score and reports a new
 * best through GameCenter. Last, it slides the popup in and shows won or lost against a target set
 * by Play.powerUpTime. moveBackToPopUp slides the popup out and returns the menu to its idle
 * state.
 */
using UnityEngine;

public class GameOverPopUp : MonoBehaviour {
	//For GameOverPopUp
	public SpriteRenderer gameOverPopUp;

	//For GameScore
	public SpriteRenderer[] ScoreDigit;

	//For Time
	public SpriteRenderer[] TimeDigit;

	//For Coins
	public SpriteRenderer[] CoinDigit;

	//Digit
	public Sprite[] digit;

	//GameOverPopUp Appear or Not
	public static bool popUpAppear;

	public AudioClip gameOverClip;


	public SpriteRenderer lostWord;
	public SpriteRenderer wonWord;
	public GameCenter gameCenter;
	public SpriteRenderer playButton;
	public Sprite playUpbButton;

	public BGMAudio bgmAudio;
	public PunchDialog punchDialog;
	public Play play;

	public DisplayScore displayScore;
	int[] ValueOfScore = new int[10];
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	//Packing the digit
	void packDown(int n) {
		// Writes the base-10 digits lowest first, so 347 gives 7, 4 and 3 in slots 0 to 2. Zero
		// writes nothing, so the cleared slots show 0.
		int i = 0;
		while (n > 0) {
			ValueOfScore [i] = n % 10;
			i++;
			n = n / 10;
		}
	}

	//Populating PopUp
	public void showPopUp() {
		audio.PlayOneShot (gameOverClip);
		popUpAppear = true;
		int punches = PlayerPrefs.GetInt ("GameScore");

		//Displaying score
		ValueOfScore [0] = 0;
		// All five slots are zeroed before packing because the buffer still holds digits from the
		// last call. Short numbers therefore get leading zeros.
		ValueOfScore [1] = 0;
		ValueOfScore [2] = 0;
		ValueOfScore [3] = 0;
		ValueOfScore [4] = 0;
		packDown (punches);
		ScoreDigit [0].sprite = digit [ValueOfScore [0]];
		ScoreDigit [1].sprite = digit [ValueOfScore [1]];
		ScoreDigit [2].sprite = digit [ValueOfScore [2]];
		ScoreDigit [3].sprite = digit [ValueOfScore [3]];
		ScoreDigit [4].sprite = digit [ValueOfScore [4]];
		
		//Calculating coins and addding to original coins
		int playerCoins = PlayerPrefs.GetInt ("Coins");
		// Coins are added on top of the stored total. For example, 23 punches falls in the
		// under-30 band and adds 10.
		if (punches <= 5) {
			playerCoins = playerCoins + 3;
		} else if (punches < 10) {
			playerCoins = playerCoins + 5;
		} else if (punches < 20) {
			playerCoins = playerCoins + 7;
		} else if (punches < 30) {
			playerCoins = playerCoins + 10;
		} else if (punches < 35) {
			playerCoins = playerCoins + 15;
		} else if (punches < 40) {
			playerCoins = playerCoins + 20;
		} else if (punches < 45) {
			playerCoins = playerCoins + 25;
		} else if (punches < 50) {
			playerCoins = playerCoins + 30;
		} else if (punches < 55) {
			playerCoins = playerCoins + 35;
		} else if (punches < 60) {
			playerCoins = playerCoins + 40;
		} else if (punches >= 100) {
			playerCoins = playerCoins + 50;
		}
		PlayerPrefs.SetInt ("Coins", playerCoins);
		
		//To Store Player Score
		int score = PlayerPrefs.GetInt ("PlayerScore");
		// Only a strictly higher punch count replaces the stored best and is reported. A tie is
		// not sent again.
		if (score < punches) {
			PlayerPrefs.SetInt("PlayerScore", punches);
			gameCenter.submitScore();
		}
		
		//To Display Coins
		ValueOfScore [0] = 0;
		ValueOfScore [1] = 0;
		ValueOfScore [2] = 0;
		ValueOfScore [3] = 0;
		ValueOfScore [4] = 0;
		packDown (playerCoins);
		CoinDigit [0].sprite = digit [ValueOfScore [0]];
		CoinDigit [1].sprite = digit [ValueOfScore [1]];
		CoinDigit [2].sprite = digit [ValueOfScore [2]];
		CoinDigit [3].sprite = digit [ValueOfScore [3]];
		CoinDigit [4].sprite = digit [ValueOfScore [4]];
		
		iTween.MoveTo (gameOverPopUp.gameObject, new Vector3 (0f, 6f, 0f), 1f);

		// Each Play.powerUpTime level has its own winning threshold: 15, 25 or 30 punches for
		// levels 1, 2 or 3. Any other value leaves both words as they were.
		if (Play.powerUpTime == 1) {
			//Displaying that you won or lost
			if (punches >= 15) {
				wonWord.enabled = true;
				lostWord.enabled = false;
			} else {
				lostWord.enabled = true;
				wonWord.enabled = false;
			}
		} else if (Play.powerUpTime == 2) {
			//Displaying that you won or lost
			if (punches >= 25) {
				lostWord.enabled = false;
				wonWord.enabled = true;
			} else {
				lostWord.enabled = true;
				wonWord.enabled = false;
			}
		} else if (Play.powerUpTime == 3) {
			//Displaying that you won or lost
			if (punches >= 30) {
				wonWord.enabled = true;
				lostWord.enabled = false;
			} else {
				lostWord.enabled = true;
				wonWord.enabled = false;
			}
		}
	}
	//Move Back to Mainscreen from Popup on Done
	void moveBackToPopUp() {
		// The interstitial shows only when FullVersion is not 1, which is the flag set when ads
		// are removed by purchase.
		if (PlayerPrefs.GetInt ("FullVersion") != 1) {
			ChartBoostAndroid.showInterstitial();
		}
		bgmAudio.playTitleBGM ();
		popUpAppear = false;
		punchDialog.Start ();
		play.animateLight ();
		playButton.sprite = playUpbButton;

		iTween.MoveTo (gameOverPopUp.gameObject, new Vector3 (0f, 13f, 0f), 1f);
		int score = PlayerPrefs.GetInt ("PlayerScore");
		// Shows the stored best score on DisplayScore's timer digits, which show only its two
		// lowest digits.
		displayScore.UpdateTime (score);
	}
}
