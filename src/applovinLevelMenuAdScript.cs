/*
 * Starts the AppLovin SDK and preloads an interstitial, then the first frame schedules one attempt
 * to show it a second later.
 */
using UnityEngine;

public class applovinLevelMenuAdScript : MonoBehaviour {

	private bool hasShownAdOneTime;
		
	void Start() {
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial(null);
	}

		void Update() {
			if (!hasShownAdOneTime){
				hasShownAdOneTime = true;
				Invoke("showAppLovinVideoAd",1f);
			}
		}

		private void showAppLovinVideoAd(){
			// No retry happens if none is preloaded yet.
			if (AppLovin.IsPreloadedInterstitialVideo()) {
				AppLovin.ShowInterstitial();
				Debug.Log("SHOW AppLovin Video Ad");
			}
		}	
	
	}
