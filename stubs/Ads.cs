// Stand-ins for the ChartBoost (Android) and AdMob (iOS) ad plug-ins: they print what was asked.
using UnityEngine;

public static class ChartBoostAndroid {
	public static void showInterstitial () { Debug.Log ("ChartBoost: show interstitial"); }
	public static void cacheInterstitial (string location) { Debug.Log ("ChartBoost: cache interstitial"); }
}

public static class AdMobPluginiOS {
	public static void ShowBannerView () { Debug.Log ("AdMob: show banner"); }
}
