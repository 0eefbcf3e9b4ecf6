/*
 * Covers the pause popup's resume, replay and main-menu buttons, when pause is refused, the music
 * button and the back key, each on a new scene reached by taps and waits.
 */
using UnityEngine;
using Xunit;

public class PauseTests : Game {
	/// <summary>
	/// Half a second into a round, taps pause and lets the popup slide in.
	/// </summary>
	void Pause () {
		StartRound ();
		Do ("wait 0.5", "tap pauseButton", "wait 0.5");
	}

	[Fact]
	public void PauseStopsTheRound () {
		Pause ();
		Assert.Equal (5.5f, Y ("pausePopUp"));
		Assert.Equal (0, Time.timeScale);
		// Timer and bag-light sprites are taken before a wait; with time scale 0 the stub's
		// coroutines and tweens get no time, so they must not change.
		string timer = Sprite ("timerDigit1"), bag = Sprite ("bagLight[0]") + Sprite ("bagLight[1]");
		Do ("wait 3");
		Assert.Equal (timer, Sprite ("timerDigit1"));
		Assert.Equal (bag, Sprite ("bagLight[0]") + Sprite ("bagLight[1]"));
	}

	[Fact]
	public void ResumeGoesOnWithTheRound () {
		Pause ();
		string timer = Sprite ("timerDigit1");
		Do ("tap pausePlayButton");
		Assert.Equal (1, Time.timeScale);
		Do ("wait 1");
		Assert.Equal (12.07f, Y ("pausePopUp"));
		Assert.NotEqual (timer, Sprite ("timerDigit1"));
		Assert.True (Play.gameStart);
	}

	[Fact]
	public void ReplayEndsTheRoundAndOpensTheMenu () {
		StartRound ();
		Hit (1);
		// A punch is landed first so that the reset to 0 can be seen.
		Do ("tap pauseButton", "wait 0.5", "tap pauseReplyButton", "wait 1");
		Assert.Equal (0, Score.punchCount);
		Assert.False (Play.gameStart);
		Assert.Equal (5.6f, Y ("powerUpPopUp"));
		Assert.Equal (12.07f, Y ("pausePopUp"));
		// The ended round must not still open the game-over panel, which stays parked at 13.
		Do ("wait 30");
		Assert.Equal (13, Y ("gameOverPopUp"));
	}

	[Fact]
	public void MainMenuEndsTheRoundAndRunsTheIdleLights () {
		// This best score of 7 is what the menu then shows on timerDigit1.
		PlayerPrefs.SetInt ("PlayerScore", 7);
		Pause ();
		Do ("tap pauseMainmenuButton", "wait 1");
		Assert.Equal (12.07f, Y ("pausePopUp"));
		Assert.Equal ("TitleBGM", Music);
		Assert.Equal ("thirdDigitSprite[7]", Sprite ("timerDigit1"));
		Assert.Contains ("ChartBoost: cache interstitial", Printed);
		var lit = System.Array.Find (scene.Get<Play> ().lights, l => l.enabled);
		Do ("wait 0.4");
		Assert.Single (scene.Get<Play> ().lights, l => l.enabled);
		Assert.False (lit.enabled);
	}

	[Fact]
	public void MusicTurnsOffAndOnOnTheMenuButStaysSilentInARound () {
		Do ("tap musicButton");
		Assert.Equal (0, Pref ("Music"));
		Assert.Equal ("musicOffSprite", Sprite ("musicButton"));
		Assert.Null (Music);
		Do ("tap musicButton");
		Assert.Equal (1, Pref ("Music"));
		Assert.Equal ("musicOnSprite", Sprite ("musicButton"));
		Assert.Equal ("TitleBGM", Music);

		StartRound ();
		Do ("tap musicButton", "tap musicButton");
		Assert.Equal (1, Pref ("Music"));
		Assert.Null (Music);
	}

	[Fact]
	public void BackKeyQuits () {
		Assert.True (Do ("wait 1"));
		Assert.False (Do ("key escape"));
	}

	[Fact]
	public void PauseIsRefusedOutsideARoundAndWhileAPopUpIsUp () {
		Do ("tap pauseButton", "wait 1");
		Assert.Equal (12.07f, Y ("pausePopUp"));
		Assert.Equal (1, Time.timeScale);

		StartRound ();
		// The second pause tap comes while the popup slides in and is refused, so one resume
		// brings time back to 1.
		Do ("tap pauseButton", "wait 0.25", "tap pauseButton", "wait 0.3", "tap pausePlayButton", "wait 0.5");
		Assert.Equal (1, Time.timeScale);
	}
}
