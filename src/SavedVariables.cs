/*
 * Copies the six Variables fields to and from PlayerPrefs under keys named after the fields; a key
 * that was never saved reads back as 0.
 */
using UnityEngine;

/// <summary>
/// Reads and writes every Variables field through PlayerPrefs, one key per field.
/// </summary>
public class SavedVariables {

	public static void Load () {
		Variables.playerMoney = PlayerPrefs.GetInt ("playerMoney");
		Variables.playerMoneyGained = PlayerPrefs.GetInt ("playerMoneyGained");
		Variables.totalGernades = PlayerPrefs.GetInt ("totalGernades");
		Variables.totalHealthPacks = PlayerPrefs.GetInt ("totalHealthPacks");
		Variables.SensitivityValue = PlayerPrefs.GetFloat ("SensitivityValue");
		Variables.SmoothnessValue = PlayerPrefs.GetFloat ("SmoothnessValue");
	}

	/// <summary>
	/// This changes only PlayerPrefs' memory; the values reach its file when PlayerPrefs.Save runs,
	/// as Application.Quit does.
	/// </summary>
	public static void SaveVariables () {
		PlayerPrefs.SetInt ("playerMoney", Variables.playerMoney);
		PlayerPrefs.SetInt ("playerMoneyGained", Variables.playerMoneyGained);
		PlayerPrefs.SetInt ("totalGernades", Variables.totalGernades);
		PlayerPrefs.SetInt ("totalHealthPacks", Variables.totalHealthPacks);
		PlayerPrefs.SetFloat ("SensitivityValue", Variables.SensitivityValue);
		PlayerPrefs.SetFloat ("SmoothnessValue", Variables.SmoothnessValue);
	}
}
