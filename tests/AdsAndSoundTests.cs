/*
 * Plays the ad, cross-promotion, quit and music flows through typed commands, then checks the
 * printed log, the active objects and the saved prefs file.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AdsAndSoundTests : PlayTest
{
	[Fact]
	public void TheLevelMenuShowsItsPreloadedInterstitialOncePerVisit ()
	{
		// Entering the level menu initializes the ad SDK and preloads an interstitial but shows
		// nothing yet; the show comes within the next three seconds.
		string entered = Do ("load LevelMenu", "show");
		Assert.Contains ("AppLovin: SDK initialized", entered);
		Assert.Contains ("AppLovin: preload interstitial", entered);
		Assert.DoesNotContain ("SHOW AppLovin Video Ad", entered);
		Assert.Single (Regex.Matches (Do ("wait 3"), "SHOW AppLovin Video Ad"));
		// Assert.Single over the regex matches fails on zero shows and on two, so leaving and
		// coming back must bring exactly one new show within 1.1 seconds.
		Assert.Single (Regex.Matches (Do ("click BackButton1", "wait 0.2", "load LevelMenu", "wait 1.1"), "SHOW AppLovin Video Ad"));
	}

	[Fact]
	public void TheCrossPromotionPanelShowsOpensBothGamesAndCloses ()
	{
		// The panel is hidden at launch and appears only once 0.6 seconds have passed.
		Assert.False (Shown ("AdPanal"));
		Do ("wait 0.6");
		Assert.True (Shown ("AdPanal"));
		Assert.Contains ("OpenURL: https://example.com/game1", Do ("click Game1"));
		Assert.Contains ("OpenURL: https://example.com/game2", Do ("click Game2"));
		Do ("click Close");
		Assert.False (Shown ("AdPanal"));
	}

	[Fact]
	public void QuitEndsTheGameWithPlayerPrefsSavedAndTheAdControllerIsMadeOncePerVisit ()
	{
		// A round trip to the level menu and back must still leave exactly one controller.
		Assert.Single (Object.FindObjectsOfType<YAdsController> ());
		Do ("click Play", "click Top Panal/Play", "click BackButton1", "wait 0.2", "show");
		Assert.Single (Object.FindObjectsOfType<YAdsController> ());

		Do ("click Quit");
		Assert.False (Engine.running);
		// The starting money of 10000 must reach the file by the time Quit has stopped the engine.
		Assert.Contains ("playerMoney=10000", System.IO.File.ReadAllText ("PlayerPrefs.txt"));
	}

	[Fact]
	public void TheMusicOutlivesSceneLoadsWithoutDoubling ()
	{
		// Assert.Same demands the very instance from before the loads, not merely a single one of
		// its type.
		BackGrounddSound_Script music = BackGrounddSound_Script.Instance;
		Do ("load LevelMenu", "show");
		Assert.True (Shown ("BackgroundMusic"));
		Do ("click BackButton1", "wait 0.2", "show");
		Assert.Single (Object.FindObjectsOfType<BackGrounddSound_Script> ());
		Assert.Same (music, BackGrounddSound_Script.Instance);
	}

	[Fact]
	public void MenuButtonsClickUnlessMuted ()
	{
		Assert.Contains ("PlayOneShot: click", Do ("click Play"));
		Do ("click Settings", "click Sound/Toggle");
		Assert.DoesNotContain ("PlayOneShot", Do ("click Map"));
	}
}
