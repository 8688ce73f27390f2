// Stand-ins for the ad SDKs (AppLovin, the Unity Ads wrapper, the Android ad controller). Ad
// services are not rebuilt: these print what they are asked to do.
using UnityEngine;

public static class AppLovin {

	static bool initialized, preloaded;

	public static void InitializeSdk () {
		initialized = true;
		Debug.Log ("AppLovin: SDK initialized");
	}

	/// <summary>Only an initialized SDK has an ad to preload.</summary>
	public static void PreloadInterstitial (string zoneId) {
		preloaded = initialized;
		Debug.Log ("AppLovin: preload interstitial");
	}

	public static bool IsPreloadedInterstitialVideo () {
		return preloaded;
	}

	public static void ShowInterstitial () {
		preloaded = false;
		Debug.Log ("AppLovin: interstitial shown");
	}
}

public static class UnityAdManager {

	public static void showUnityVideoAd () {
		Debug.Log ("UnityAdManager: video ad shown");
	}
}

public class YAdsController : MonoBehaviour {

	/// <summary>Ends the game.</summary>
	public static void Exit () {
		Application.Quit ();
	}
}
