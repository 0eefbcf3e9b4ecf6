/*
 * Checks the first-launch defaults, then that building a new Scene, as a second start, keeps a
 * changed coin count of 42 rather than putting back 150.
 */
using Xunit;

public class StartTests : Game {
	[Fact]
	public void FirstStartGivesDefaultsAndASecondStartKeepsThem () {
		Assert.Equal (150, Pref ("Coins"));
		Assert.Equal ("musicOnSprite", Sprite ("musicButton"));
		Assert.Equal (1, Pref ("Bag1Purchased"));
		Assert.Equal (1, Pref ("BagSelected"));
		Assert.Equal ("storePurchaseTick", Sprite ("storePurchaseButton1"));
		Assert.Equal ("TitleBGM", Music);
		Assert.Contains ("AdMob: show banner", Printed);

		UnityEngine.PlayerPrefs.SetInt ("Coins", 42);
		scene = new Scene ();
		Assert.Equal (42, Pref ("Coins"));
		Assert.Equal ("TitleBGM", Music);
	}
}
