/*
 * Shows numbers with sprite digits. UpdateScore turns Score.bonusCount into a bonus tier, shows it
 * on two renderers with a smiley, and hides it after a delay. UpdateTime shows a two-digit count
 * on the timer renderers. Both split numbers with packDown into the shared ValueOfScore buffer,
 * after clearing the slots they read.
 */
using UnityEngine;

public class DisplayScore : MonoBehaviour {

	//Digits
	public SpriteRenderer firstDigit;
	public SpriteRenderer secondDigit;
	public SpriteRenderer thirdDigit;
	public SpriteRenderer fourthDigit;
	public SpriteRenderer fifthDigit;

	//Score Digits
	public Sprite[] firstDigitSprite;
	public Sprite[] secondDigitSprite;
	public Sprite[] thirdDigitSprite;
	public Sprite[] fourthDigitSprite;
	public Sprite[] fifthDigitSprite;

	//Time Digits
	public SpriteRenderer timerDigit1;
	public SpriteRenderer timerDigit2;

	//Smily and Bad Smily
	public SpriteRenderer smily;
	public SpriteRenderer badSmily;

	int[] ValueOfScore = new int[10];
	// Use this for initialization
	void Start () {
		firstDigit.enabled = false;
		secondDigit.enabled = false;
		thirdDigit.enabled = false;
		fourthDigit.enabled = false;
		fifthDigit.enabled = false;
		
		timerDigit1.enabled = false;
		timerDigit2.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	//Packing the digits
	void packDown(int n) {
		// Takes off the lowest digit on each pass, so 15 leaves 5 in slot 0 and 1 in slot 1. Zero
		// or a negative value writes nothing, so the slots the caller cleared keep showing 0.
		int i = 0;
		while (n > 0) {
			ValueOfScore [i] = n % 10;
			i++;
			n = n / 10;
		}
		
	}

	//Function to display the score
	public void UpdateScore(int score) {
		// Maps the bonus count to a tier. For example, a count of 12 falls in the 10 to 14 band
		// and gives 15, and a count below 5 leaves it at 0.
		int punch = 0;
		if (Score.bonusCount >= 20) {
			punch = 25;
		} else if (Score.bonusCount >= 15) {
			punch = 20;
		} else if (Score.bonusCount >= 10) {
			punch = 15;
		} else if (Score.bonusCount >= 5) {
			punch = 10;
		}

		if (Score.bonusCount == 0) {
			smily.enabled = false;
			badSmily.enabled = true;
		} else {
			badSmily.enabled = false;
			smily.enabled = true;
		}
		ValueOfScore [0] = 0;
		ValueOfScore [1] = 0;
		ValueOfScore [2] = 0;
		packDown (punch);
		secondDigit.sprite = secondDigitSprite [ValueOfScore [1]];
		thirdDigit.sprite = thirdDigitSprite [ValueOfScore [0]];
		secondDigit.enabled = true;
		thirdDigit.enabled = true;
		// After 0.8 seconds, LeanTween calls disappearScore by name, which hides the digits and
		// both smileys.
		LeanTween.delayedCall(gameObject, 0.8f, "disappearScore");
	}
	
	//Function to display the Time
	public void UpdateTime(int time) {
		ValueOfScore [0] = 0;
		ValueOfScore [1] = 0;
		packDown (time);
		timerDigit1.enabled = true;
		timerDigit2.enabled = true;
		timerDigit1.sprite = thirdDigitSprite [ValueOfScore [0]];
		timerDigit2.sprite = thirdDigitSprite [ValueOfScore [1]];
	}

	//Function to disappear score
	void disappearScore() {
		smily.enabled = false;
		badSmily.enabled = false;
		secondDigit.enabled = false;
		thirdDigit.enabled = false;
		fourthDigit.enabled = false;
	}
}
