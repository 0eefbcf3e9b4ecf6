/*
 * Drives whole rounds from a new device with 150 coins: the difficulty menu, paying and the
 * countdown, hits and misses on the lit bag, the bonus streak, and the game-over panel with its
 * coin table and winning bars. Some cases set prefs or Play.powerUpTime directly and call
 * showPopUp instead of playing.
 */
using UnityEngine;
using Xunit;

public class RoundTests : Game {
	[Fact]
	public void DifficultyMenuSlidesInWithTheCoinsAndBack () {
		Do ("tap playButton");
		Assert.Equal ("playDownButton", Sprite ("playButton"));
		Do ("wait 1");
		Assert.Equal (5.6f, Y ("powerUpPopUp"));
		// The 150 coins are shown ones digit first: 0, 5, 1.
		Assert.Equal ("coinsSprite[0]", Sprite ("coinsAmountDisplay[0]"));
		Assert.Equal ("coinsSprite[5]", Sprite ("coinsAmountDisplay[1]"));
		Assert.Equal ("coinsSprite[1]", Sprite ("coinsAmountDisplay[2]"));
		Do ("tap powerUp_advanced");
		Assert.Equal ("powerUpSpritesActive[4]", Sprite ("powerUp_advanced"));
		Assert.Equal ("powerUpSpritesNormal[3]", Sprite ("powerUp_normal"));
		Do ("tap backButton", "wait 1");
		Assert.Equal (14, Y ("powerUpPopUp"));
		Assert.Equal ("playUpbButton", Sprite ("playButton"));
	}

	[Fact]
	public void PayingStartsTheCountDownThenTheRound () {
		Do ("tap playButton", "wait 1", "tap powerUp_easy", "wait 0.2");
		// Easy costs 10, so 150 leaves 140.
		Assert.Equal (140, Pref ("Coins"));
		Assert.Equal ("countDownTimerSprite[2]", Sprite ("countDownTimerNo"));
		Do ("wait 1");
		Assert.Equal ("countDownTimerSprite[1]", Sprite ("countDownTimerNo"));
		Do ("wait 1");
		Assert.Equal ("countDownTimerSprite[0]", Sprite ("countDownTimerNo"));
		Do ("wait 1");
		Assert.False (Shown ("countDownTimerNo"));
		Assert.Equal (14, Y ("powerUpPopUp"));
		// The timer reads 29: timerDigit1 holds the ones and timerDigit2 the tens.
		Assert.Equal ("thirdDigitSprite[9]", Sprite ("timerDigit1"));
		Assert.Equal ("thirdDigitSprite[2]", Sprite ("timerDigit2"));
	}

	[Theory]
	[InlineData ("easy", 10)]
	[InlineData ("medium", 20)]
	[InlineData ("expert", 30)]
	public void EachDifficultyChargesItsPriceOnlyWhenThereAreEnoughCoins (string difficulty, int price) {
		// With one coin short, the banner shows and nothing is charged; then exactly the price
		// leaves 0 and starts the round.
		PlayerPrefs.SetInt ("Coins", price - 1);
		Do ("tap playButton", "wait 1", "tap powerUp_" + difficulty, "wait 1");
		Assert.True (Shown ("buyMoreCoinsBanner"));
		Assert.Equal (price - 1, Pref ("Coins"));
		Assert.False (Play.gameStart);

		PlayerPrefs.SetInt ("Coins", price);
		Do ("tap powerUp_" + difficulty, "wait 1");
		Assert.Equal (0, Pref ("Coins"));
		Assert.True (Play.gameStart);
	}

	[Fact]
	public void TheLitBagScoresAndAnUnlitOneMisses () {
		StartRound ();
		Hit (1);
		Assert.Equal (1, Score.punchCount);
		Assert.True (Shown ("smily"));
		Do ("wait 0.1");
		// The hit bag is being punched, so its z is off 0 for a moment and back at 0 a second
		// later.
		Assert.NotEqual (0, scene.objects["bag[" + GamePlay.randomNumber + "]"].transform.position.z);
		Miss ();
		Assert.True (Shown ("badSmily"));
		Assert.False (Shown ("smily"));
		Assert.Equal (0, Score.bonusCount);
		Do ("wait 1");
		Assert.Equal (0, scene.objects["bag[" + GamePlay.randomNumber + "]"].transform.position.z);
	}

	[Fact]
	public void AStreakOfFiveShowsTheBonusAndAMissClearsIt () {
		StartRound ();
		Hit (5);
		Assert.True (Shown ("secondDigit") && Shown ("thirdDigit"));
		// The streak bonus reads 10 across the second and third digits.
		Assert.Equal ("secondDigitSprite[1]", Sprite ("secondDigit"));
		Assert.Equal ("thirdDigitSprite[0]", Sprite ("thirdDigit"));
		Miss ();
		Assert.Equal ("secondDigitSprite[0]", Sprite ("secondDigit"));
		Do ("wait 0.9");
		Assert.False (Shown ("secondDigit") || Shown ("thirdDigit"));
	}

	[Fact]
	public void TheRoundEndsInTheGameOverPanel () {
		StartRound ();
		Hit (3);
		// The wait runs past the round's end.
		Do ("wait 31");
		Assert.Equal (3, Pref ("GameScore"));
		Assert.Equal (6, Y ("gameOverPopUp"));
		Assert.Equal ("digit[3]", Sprite ("ScoreDigit[0]"));
		// 150, less 10 for easy, plus 3 coins for 3 punches is 143, shown as 3 then 4.
		Assert.Equal (143, Pref ("Coins"));
		Assert.Equal ("digit[3]", Sprite ("CoinDigit[0]"));
		Assert.Equal ("digit[4]", Sprite ("CoinDigit[1]"));
		Assert.Equal (3, Pref ("PlayerScore"));
		Assert.Contains ("Game Center: 3 reported to Score", Printed);
		Assert.True (Shown ("lostWord"));
		Assert.False (Shown ("wonWord"));
	}

	[Theory]
	[InlineData (5, 3)]
	[InlineData (9, 5)]
	[InlineData (19, 7)]
	[InlineData (29, 10)]
	[InlineData (34, 15)]
	[InlineData (39, 20)]
	[InlineData (44, 25)]
	[InlineData (49, 30)]
	[InlineData (54, 35)]
	[InlineData (59, 40)]
	[InlineData (100, 50)]
	public void TheCoinTablePaysByPunches (int punches, int coins) {
		// No round is played: the score is set and the panel's showPopUp is called, so the coins
		// become 150 plus the table's pay.
		PlayerPrefs.SetInt ("GameScore", punches);
		scene.Get<GameOverPopUp> ().showPopUp ();
		Assert.Equal (150 + coins, Pref ("Coins"));
	}

	[Theory]
	[InlineData (1, 15)]
	[InlineData (2, 25)]
	[InlineData (3, 30)]
	public void EachDifficultyHasItsWinningBar (int difficulty, int bar) {
		Play.powerUpTime = difficulty;
		// One punch under the bar loses; the bar itself wins.
		PlayerPrefs.SetInt ("GameScore", bar - 1);
		scene.Get<GameOverPopUp> ().showPopUp ();
		Assert.True (Shown ("lostWord") && !Shown ("wonWord"));
		PlayerPrefs.SetInt ("GameScore", bar);
		scene.Get<GameOverPopUp> ().showPopUp ();
		Assert.True (Shown ("wonWord") && !Shown ("lostWord"));
	}

	[Fact]
	public void DoneGoesBackToTheMenu () {
		StartRound ();
		Hit (2);
		Do ("wait 31", "tap doneButton");
		Assert.Contains ("ChartBoost: show interstitial", Printed);
		Assert.Equal ("TitleBGM", Music);
		// The menu shows the best score, 2, on timerDigit1.
		Assert.Equal ("thirdDigitSprite[2]", Sprite ("timerDigit1"));
		// After 2.1 seconds, one idle light is lit and the panel is parked again at 13.
		Do ("wait 2.1");
		Assert.True (Shown ("dialog1"));
		Assert.Single (scene.Get<Play> ().lights, l => l.enabled);
		Assert.Equal (13, Y ("gameOverPopUp"));
	}
}
