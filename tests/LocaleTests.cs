/*
 * Checks that button art and the first menu follow the device language read from LANG, with a
 * fallback to English. It also checks that the scroll view's label grows by a line on a click and
 * stays scrolled to its end.
 */
using System;
using UnityEngine;
using Xunit;

public class LocaleTests : Game {
	[Fact]
	public void ButtonsTakeTheDeviceLanguagesArtWhenPressed () {
		Environment.SetEnvironmentVariable ("LANG", "de_DE.UTF-8");
		// The scene is built again, since the base constructor already built one under en_US.
		scene = new Scene ();
		Do ("tap playButton", "wait 1", "tap powerUp_expert");
		Assert.Equal ("Ge_powerUpSpritesNormal[2]", Sprite ("powerUp_expert"));
		// Only the press message is sent: a tap sends press and release together, so the pressed
		// art would not be seen.
		scene.Get<Play> ().gameObject.SendMessage ("BuyButtonPressed1");
		Assert.Equal ("Ge_buyButtonDown", Sprite ("buyButton"));
		Do ("tap buyButton", "tap MoreCoinButton");
		Assert.Equal ("Ge_buyButtonUp", Sprite ("buyButton"));
		Assert.Equal ("Ge_MoreCoinUpSprite", Sprite ("MoreCoinButton"));
	}

	[Theory]
	[InlineData ("ja_JP.UTF-8", "Ja_")]
	[InlineData ("zh_TW.UTF-8", "Ch_")]
	[InlineData ("fr_FR.UTF-8", "Fr_")]
	[InlineData ("de_DE.UTF-8", "En_")]
	public void TheMenuStartsInTheDeviceLanguageElseEnglish (string lang, string prefix) {
		Environment.SetEnvironmentVariable ("LANG", lang);
		scene = new Scene ();
		Assert.Equal (prefix + "speedBag", Sprite ("speedBag"));
		Assert.Equal (prefix + "expertButton", Sprite ("expertButton"));
	}

	[Fact]
	public void ScrollViewAddsLinesAndKeepsToTheBottom () {
		Do ("wait 1");
		Assert.Equal (27, GUILayout.label.Split ('\n').Length);
		Assert.Equal (440, GUILayout.scrollPosition.y);
		Do ("click Add More Text");
		Assert.Equal (28, GUILayout.label.Split ('\n').Length);
		Assert.Equal (460, GUILayout.scrollPosition.y);
	}
}
