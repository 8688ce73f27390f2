/*
 * Calls its interstitial loading method once, when Unity starts the component.
 */
using UnityEngine;

public class AdmobInterstialAds : MonoBehaviour {

	public string InterstitialAsID;
    bool isShown;
    void Start() {
		LoadInterstitialAd ();
	}

	public void LoadInterstitialAd (){
	}

	public void ShowInterstitialAd(){
	}

}
