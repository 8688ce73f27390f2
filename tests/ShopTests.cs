/*
 * Checks the shop and settings screens through the same command runner, reading money, ownership
 * flags and settings back from Variables, PlayerPrefs and engine state. Restart reloads the game
 * so each test can show that saved choices survive a relaunch. Money starts at 10000 in every
 * test, and the debug buttons add or remove fixed amounts.
 */
using UnityEngine;
using Xunit;

public class ShopTests : PlayTest
{
	[Fact]
	public void BuyingAGunTakesItsPriceAndKeepsItBought ()
	{
		Do ("click Play", "show");
		Assert.False (Shown ("Gun2/Buy"));
		Assert.Equal ("价格: 3000", Text ("Gun3/Price"));

		// 10000 minus the 3000 price leaves 7000, saved at once together with the sold flag.
		Do ("click Gun3/Buy");
		Assert.Equal ((7000, 1, 7000), (Variables.playerMoney, PlayerPrefs.GetInt ("IsGunSold3"), PlayerPrefs.GetInt ("playerMoney")));
		Do ("wait 0.2");
		Assert.False (Shown ("Gun3/Buy") || Shown ("Gun3/Price") || Shown ("Gun3/Lock"));
		Assert.Equal ("已拥有", Text ("Gun3/AddedToInventory_Text"));

		// After a relaunch, the sold flag alone must keep the buy button hidden.
		Restart ();
		Do ("click Play", "show");
		Assert.False (Shown ("Gun3/Buy"));
		Assert.True (Shown ("Gun3/AddedToInventory_Text"));
	}

	[Fact]
	public void MoneyEqualToThePriceIsEnoughAndLessIsNot ()
	{
		Do ("click Play", "show");
		Assert.True (Interactable ("Gun6/Buy"));
		// Gun6's price equals all the money, and the purchase still goes through, leaving exactly
		// 0.
		Do ("click Gun6/Buy");
		Assert.Equal (0, Variables.playerMoney);

		// AddMoney adds 10000 and ReduceMoney takes 5000, leaving 5000, which is too little for
		// Gun5.
		Do ("click AddMoney", "click ReduceMoney", "show");
		Assert.Equal (5000, Variables.playerMoney);
		Assert.False (Interactable ("Gun5/Buy"));
		Assert.Contains ("not interactable", Do ("click Gun5/Buy"));
		Assert.Equal (0, PlayerPrefs.GetInt ("IsGunSold5"));
	}

	[Fact]
	public void ASoldGunCannotBeBoughtAgain ()
	{
		// 10000 plus 10000, minus Gun1's price, leaves 18000; a second click is refused and costs
		// nothing.
		Do ("click Play", "click AddMoney", "click Gun1/Buy", "show");
		Assert.Contains ("not interactable", Do ("click Gun1/Buy"));
		Assert.Equal (18000, Variables.playerMoney);
	}

	[Fact]
	public void TheKnifeIsBoughtOnceAndGrenadesAndHealthPacksAgainAndAgain ()
	{
		Do ("click Play", "click Gears_button", "show", "click Gear1/Buy", "show");
		Assert.Contains ("not interactable", Do ("click Gear1/Buy"));
		Assert.Equal (1, PlayerPrefs.GetInt ("IsGearSold1"));

		// The knife is bought only once, but grenades and health packs can be bought again: two
		// grenades on top of the saved three make 5 and one pack makes 4, for 2500 in all.
		Do ("click Gear2/Buy", "show", "click Gear2/Buy", "click Gear3/Buy", "show");
		Assert.True (Interactable ("Gear2/Buy"));
		Assert.Equal ("手榴弹数量 = 5", Text ("Gear2/Total"));
		Assert.Equal ("医疗包数量 = 4", Text ("Gear3/Total"));
		Assert.Equal ((5, 4, 7500), (PlayerPrefs.GetInt ("totalGernades"), PlayerPrefs.GetInt ("totalHealthPacks"), PlayerPrefs.GetInt ("playerMoney")));
	}

	[Fact]
	public void SettingsShowAndSaveEveryChoiceAndTheSoundComesBackAsSaved ()
	{
		Do ("click Settings", "show");
		Assert.Equal ((3f, 0.3f), (Commands.Find<UnityEngine.UI.Slider> ("Sensitivity/Slider").value, Commands.Find<UnityEngine.UI.Slider> ("Smoothness/Slider").value));
		Assert.Equal (("高", "流畅"), (Text ("QualityDropdown/Label"), Text ("FrameRateDropdown/Label")));

		// Frame-rate index 3 gives 60 frames per second, and muting pauses the AudioListener and
		// saves MuteState 1.
		Do ("set Sensitivity/Slider 5", "set Smoothness/Slider 0.8", "set QualityDropdown 0", "set FrameRateDropdown 3", "click Sound/Toggle", "show");
		Assert.Equal ((5f, 0.8f, 0, 0), (PlayerPrefs.GetFloat ("SensitivityValue"), PlayerPrefs.GetFloat ("SmoothnessValue"),
			PlayerPrefs.GetInt ("SelectedQuality"), QualitySettings.GetQualityLevel ()));
		Assert.Equal ((60, 3), (Application.targetFrameRate, PlayerPrefs.GetInt ("FrameRates")));
		Assert.True (AudioListener.pause);
		Assert.Equal (1, PlayerPrefs.GetInt ("MuteState"));

		// After a relaunch, the saved mute state pauses audio again and the toggle is shown off.
		Restart ();
		Do ("click Settings", "show");
		Assert.True (AudioListener.pause);
		Assert.False (Commands.Find<UnityEngine.UI.Toggle> ("Sound/Toggle").isOn);
		Assert.Equal ("高清", Text ("FrameRateDropdown/Label"));
		Do ("click Sound/Toggle");
		Assert.False (AudioListener.pause);
		Assert.Equal (0, PlayerPrefs.GetInt ("MuteState"));

		// The lowest frame rate is the dropdown's own value, so no change event applies it.
		Do ("set FrameRateDropdown 0");
		// The frame rate for index 0, 15, must be applied from the saved value at startup.
		Restart ();
		Do ("click Settings", "show");
		Assert.Equal (15, Application.targetFrameRate);
	}

	[Fact]
	public void AFrameRateIndexOutOfRangeChangesNothing ()
	{
		Do ("click Settings", "show");
		// Index 4 is past the table, so the default of 30 frames per second at index 2 stays in
		// place.
		Commands.Find<Setting_script> ("SettingPanal").SetFrameRate (4);
		Assert.Equal ((30, 2), (Application.targetFrameRate, PlayerPrefs.GetInt ("FrameRates")));
	}

	[Fact]
	public void DebugButtonsChangeMoneyAndResetProgress ()
	{
		Do ("click Play", "click AddMoney");
		Assert.Equal (20000, PlayerPrefs.GetInt ("playerMoney"));
		Do ("click ReduceMoney");
		Assert.Equal (15000, PlayerPrefs.GetInt ("playerMoney"));
		Do ("click Gun1Equiped");
		Assert.Equal (1, PlayerPrefs.GetInt ("IsGun1Equiped"));
		Do ("click ReduceHealth");
		// ReduceHealth clears health packs, both sliders and money together.
		Assert.Equal ((0, 0f, 0f, 0), (PlayerPrefs.GetInt ("totalHealthPacks"), PlayerPrefs.GetFloat ("SensitivityValue"),
			PlayerPrefs.GetFloat ("SmoothnessValue"), PlayerPrefs.GetInt ("playerMoney")));

		Do ("click ResetButton");
		Assert.Equal (0, PlayerPrefs.GetInt ("IsGun1Equiped"));
		// Reset wipes saved progress, so the next launch runs first-time setup and money is back
		// to 10000.
		Assert.Contains ("First Time Opening", Restart ());
		Assert.Equal (10000, Variables.playerMoney);
	}
}
