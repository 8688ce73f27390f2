/*
 * Drives the main menu and level select through clicks and waits, checking labels, first-start
 * defaults and which panels are active. Each test begins from a fresh install, so every test runs
 * the first-start path.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MainMenuTests : PlayTest
{
	[Fact]
	public void FirstStartSetsChineseLabelsAndDefaultsAndASecondStartKeepsTheSavedValues ()
	{
		// A fresh install stores 10000 money, 3 grenades, 3 health packs, sensitivity 3,
		// smoothness 0.3, and quality and frame-rate prefs of 2.
		Assert.Contains ("First Time Opening", started);
		Assert.Equal ("开始游戏", Text ("MainMenu/Play/Text"));
		Assert.True (Shown ("FirstTimeText"));
		Assert.Equal ((10000, 3, 3, 3f, 0.3f), (Variables.playerMoney, Variables.totalGernades, Variables.totalHealthPacks,
			Variables.SensitivityValue, Variables.SmoothnessValue));
		Assert.Equal ((2, 2), (PlayerPrefs.GetInt ("SelectedQuality"), PlayerPrefs.GetInt ("FrameRates")));

		// Buying Gun3 takes the money from 10000 to 7000, and that saved value must outlive the
		// restart.
		Do ("click Play", "click Gun3/Buy");
		string second = Restart ();

		Assert.Contains ("NOT First Time Opening", second);
		Assert.False (Shown ("FirstTimeText"));
		Assert.Equal (7000, Variables.playerMoney);
	}

	[Fact]
	public void MenuButtonsShowTheirPanelAndTabsSwitchTogether ()
	{
		Do ("click Play");
		Assert.True (Shown ("WeaponMainMenu") && Shown ("WeaponsPanal") && Shown ("Weapons_button/BackG"));
		Assert.False (Shown ("GearsPanal"));

		// Switching tabs shows one panel and its highlight and hides the other tab's.
		Do ("click Gears_button");
		Assert.True (Shown ("GearsPanal") && Shown ("Gears_button/BackG"));
		Assert.False (Shown ("WeaponsPanal") || Shown ("Weapons_button/BackG"));

		Do ("click Shop");
		Assert.True (Shown ("ShopPanal"));
		Assert.False (Shown ("SettingPanal") || Shown ("MapPanal") || Shown ("WeaponMainMenu") || Shown ("MainMenu"));
		// Back hides the main menu at once; it shows again only after the 0.2-second wait, and the
		// submenu panel stays hidden.
		Do ("click Back");
		Assert.False (Shown ("MainMenu"));
		Do ("wait 0.2");
		Assert.True (Shown ("MainMenu"));
		Assert.False (Shown ("SubmainPanal"));

		Do ("click Settings");
		Assert.True (Shown ("SettingPanal"));
		Assert.False (Shown ("ShopPanal") || Shown ("MapPanal"));
		Do ("click Map");
		Assert.True (Shown ("MapPanal"));
		Assert.False (Shown ("ShopPanal") || Shown ("SettingPanal"));
	}

	[Fact]
	public void LevelSelectOpensTheMapWithItsWorldsAndGoesBack ()
	{
		Do ("click Play", "click Top Panal/Play");
		Assert.Equal ("LevelMenu", SceneManager.GetActiveScene ().name);
		Do ("show");
		Assert.Equal (("选择章节", "10000"), (Text ("MapPanal/Text"), Text ("Money/Text")));
		Assert.True (Shown ("World1Panal") && Shown ("World2Panal"));
		// Both world panels and the second back button are visible on entry and hidden after 0.6
		// seconds.
		Do ("wait 0.6");
		Assert.False (Shown ("World1Panal") || Shown ("World2Panal") || Shown ("BackButton2"));

		Do ("click World1_Button", "wait 0.2");
		Assert.True (Shown ("World1Panal") && Shown ("BackButton2"));
		Assert.False (Shown ("MapPanal") || Shown ("BackButton1"));
		Do ("click BackButton2", "wait 0.2");
		Assert.True (Shown ("MapPanal") && Shown ("BackButton1"));
		// World2 is checked after a 1.6-second wait, longer than the 0.2 used for World1.
		Do ("click World2_Button", "wait 1.6");
		Assert.True (Shown ("World2Panal"));
		Do ("click BackButton2", "wait 0.2", "click BackButton1", "wait 0.2");
		Assert.Equal ("MainMenu", SceneManager.GetActiveScene ().name);

		// Levels load straight from the map; after pausing and choosing MainMenu, the same
		// 0.2-second wait comes before the next menu click.
		Do ("click Map", "click Level1");
		Assert.Equal ("Level1", SceneManager.GetActiveScene ().name);
		Do ("click Pause", "click MainMenu", "wait 0.2", "click Map", "click Level2");
		Assert.Equal ("Level2", SceneManager.GetActiveScene ().name);
	}
}
