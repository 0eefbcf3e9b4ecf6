/*
 * Plays a round with a set number of hits through Round, then taps a share button and checks the
 * saved prefs, sprites and printed log. Facebook must initialise once over two taps yet post
 * twice, Twitter gets the score URL-encoded, and a score under the stored best changes nothing.
 */
using UnityEngine;
using Xunit;

public class ShareTests : Game {
	void Round (int hits) {
		StartRound ();
		Hit (hits);
		Do ("wait 31");
	}

	[Fact]
	public void FacebookSignsInOnceAndPostsTheScore () {
		Round (2);
		Do ("tap fbButton", "tap fbButton");
		Assert.Equal (2, Pref ("GameScore"));
		// Splitting on a phrase and subtracting one counts its occurrences: one match gives two
		// pieces, so 1.
		Assert.Equal (1, Printed.Split ("Facebook: init").Length - 1);
		Assert.Contains ("Facebook: login with email,publish_actions", Printed);
		Assert.Contains ("Facebook: feed https://", Printed);
		Assert.Equal (2, Printed.Split ("I punched 2 times").Length - 1);
	}

	[Fact]
	public void TwitterOpensTheTweetPageWithTheScore () {
		Round (2);
		Do ("tap twitterButton");
		Assert.Contains ("Open URL https://twitter.com/intent/tweet?text=I%20punched%202%20times.%20Can%20you%20beat%20me%3F", Printed);
	}

	[Fact]
	public void GameCenterSignsInAndShowsTheNewBest () {
		Assert.True (Social.localUser.authenticated);
		Round (2);
		Do ("tap gameCenterButton");
		Assert.Equal ("gameCenterNormal", Sprite ("gameCenterButton"));
		Assert.Contains ("Game Center board Score: 2", Printed);
	}

	[Fact]
	public void ARoundBelowTheBestReportsNothing () {
		PlayerPrefs.SetInt ("PlayerScore", 5);
		Round (2);
		Assert.Equal (5, Pref ("PlayerScore"));
		Assert.DoesNotContain ("reported", Printed);
	}
}
