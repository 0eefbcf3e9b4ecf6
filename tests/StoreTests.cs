/*
 * Drives the store, bag purchases, the more-coins panel and in-app purchase answers through taps
 * and waits, then checks pop-up heights, sprites and saved prefs. The store pop-up sits at y 5.5
 * once opened and at 14 after its back button, and the more-coins panel uses 5.8 and 14 the same
 * way.
 */
using UnityEngine;
using Xunit;

public class StoreTests : Game {
	[Fact]
	public void StoreOpensClosesAndOpensAgainLater () {
		Do ("tap storeButton", "wait 1");
		Assert.Equal (5.5f, Y ("StorePopUp"));
		Assert.True (Shown ("adRemove"));
		Do ("tap storeBackButton", "wait 0.2", "tap storeButton", "wait 1");
		Assert.Equal (14, Y ("StorePopUp"));
		Assert.Equal ("Bag1Sprite", Sprite ("Bag3Image"));
		Do ("tap storeButton", "wait 1");
		Assert.Equal (5.5f, Y ("StorePopUp"));
	}

	[Fact]
	public void BuyingABagChargesAndSelectsItForTheNextRound () {
		PlayerPrefs.SetInt ("Coins", 600);
		Do ("tap storeButton", "wait 1", "tap storePurchaseButton2");
		// 600 coins less the price of bag 2 leaves 100, so that bag cost 500; buying it also
		// selects it, ticks its button and blanks the tick on bag 1.
		Assert.Equal (100, Pref ("Coins"));
		Assert.Equal (1, Pref ("Bag2Purchased"));
		Assert.Equal (2, Pref ("BagSelected"));
		Assert.Equal ("storePurchaseTick", Sprite ("storePurchaseButton2"));
		Assert.Equal ("storePurchasedBlank", Sprite ("storePurchaseButton1"));
		Do ("tap storeBackButton", "wait 1");
		Assert.Equal ("Bag2Sprite", Sprite ("Bag1Image"));
		StartRound ();
		Hit (1);
		// After one hit, the bag light picked by GamePlay.randomNumber shows bagLightSprite[1]
		// once bag 2 is selected.
		Assert.Equal ("bagLightSprite[1]", Sprite ("bagLight[" + GamePlay.randomNumber + "]"));
	}

	[Fact]
	public void TooFewCoinsBuyNothingAndAnOwnedBagIsFree () {
		PlayerPrefs.SetInt ("Coins", 499);
		Do ("tap storeButton", "tap storePurchaseButton3");
		// 499 coins are too few for bag 3, so coins, ownership and selection stay as they were and
		// its button gets no sprite.
		Assert.Equal (499, Pref ("Coins"));
		Assert.Equal (0, Pref ("Bag3Purchased"));
		Assert.Equal (1, Pref ("BagSelected"));
		Assert.Null (Sprite ("storePurchaseButton3"));

		// Once bag 3 is marked owned, the same tap selects it without charging.
		PlayerPrefs.SetInt ("Bag3Purchased", 1);
		Do ("tap storePurchaseButton3");
		Assert.Equal (499, Pref ("Coins"));
		Assert.Equal (3, Pref ("BagSelected"));
		Assert.Equal ("storePurchasedBlank", Sprite ("storePurchaseButton1"));
	}

	[Fact]
	public void MoreCoinsPanelOpensFromTheStoreAndTheMenu () {
		Do ("tap storeButton", "wait 1", "tap MoreCoinButton", "wait 1");
		Assert.Equal (14, Y ("StorePopUp"));
		Assert.Equal (5.8f, Y ("MoreCoinPopUp"));
		Do ("tap MoreCoinBackButton", "wait 1");
		Assert.Equal (14, Y ("MoreCoinPopUp"));

		// Opening more coins from the power-up pop-up moves that pop-up to 14, and tapping play
		// again brings it back to 5.6.
		Do ("tap playButton", "wait 1", "tap buyButton", "wait 1");
		Assert.Equal (14, Y ("powerUpPopUp"));
		Assert.Equal (5.8f, Y ("MoreCoinPopUp"));
		Do ("tap MoreCoinBackButton", "tap playButton", "wait 1");
		Assert.Equal (5.6f, Y ("powerUpPopUp"));
	}

	[Fact]
	public void StoreIsRefusedWhileAPopUpIsUp () {
		// The store tap comes while the power-up pop-up is up, so the store stays at 14.
		Do ("tap playButton", "tap storeButton", "wait 1");
		Assert.Equal (14, Y ("StorePopUp"));
	}

	[Fact]
	public void PurchaseAnswersAddCoinsOrRemoveTheAds () {
		var inApp = scene.Get<InApp> ();
		// 1000 and 10000 add those coins to the starting 150, giving 11150; 999 adds nothing and
		// leaves FullVersion at 0.
		inApp.InPurchaseDone ("1000");
		inApp.InPurchaseDone ("10000");
		inApp.InPurchaseDone ("999");
		Assert.Equal (11150, Pref ("Coins"));
		Assert.Equal (0, Pref ("FullVersion"));

		inApp.InPurchaseDone ("2");
		Assert.Equal (1, Pref ("FullVersion"));
		Assert.False (Shown ("AdremvoeButton"));
		// With FullVersion set, the new Scene adds no second banner and no interstitial, even
		// after opening the store and going back to the main menu.
		scene = new Scene ();
		Do ("tap storeButton", "tap doneButton", "tap pauseMainmenuButton");
		Assert.False (Shown ("adRemove"));
		Assert.Equal (1, Printed.Split ("AdMob: show banner").Length - 1);
		Assert.DoesNotContain ("interstitial", Printed);
	}
}
