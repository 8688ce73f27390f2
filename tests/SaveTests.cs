/*
 * Sets every saved variable, saves, zeroes them all, then loads and expects each value back.
 */
using UnityEngine;
using Xunit;

public class SaveTests : PlayTest
{
	[Fact]
	public void SavedVariablesComeBackAfterTheyChanged ()
	{
		Variables.playerMoney = 1234;
		Variables.playerMoneyGained = 56;
		Variables.totalGernades = 7;
		Variables.totalHealthPacks = 8;
		Variables.SensitivityValue = 2.5f;
		Variables.SmoothnessValue = 0.75f;
		SavedVariables.SaveVariables ();
		// Zeroing after saving means the asserted values can only have come from Load.
		Variables.playerMoney = Variables.playerMoneyGained = Variables.totalGernades = Variables.totalHealthPacks = 0;
		Variables.SensitivityValue = Variables.SmoothnessValue = 0f;

		SavedVariables.Load ();

		Assert.Equal ((1234, 56, 7, 8, 2.5f, 0.75f), (Variables.playerMoney, Variables.playerMoneyGained, Variables.totalGernades,
			Variables.totalHealthPacks, Variables.SensitivityValue, Variables.SmoothnessValue));
	}
}
