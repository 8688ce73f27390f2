/*
 * Shop entry for a one-time gun purchase tracked by the PlayerPrefs key IsGunSold1. It follows a
 * load, per-frame check, buy and delayed-hide flow. It also has button handlers that edit saved
 * state directly.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class BuyGun1 : MonoBehaviour {

	public int WeaponPrice;
	public int IsGunSold;
	
	public Button BuyButton;
	public GameObject  EquipText;
	
	public Text priceText;
	public GameObject priceTextGameObject;	
	public GameObject LockPanal;


	// Use this for initialization
	void Start () {

		priceText.text = "价格: " + WeaponPrice;

		SavedVariables.Load ();

		IsGunSold = PlayerPrefs.GetInt ("IsGunSold1");
		
		if (IsGunSold == 1) {
			BuyButton.gameObject.SetActive (false);
			EquipText.gameObject.SetActive (true);
			priceTextGameObject.gameObject.SetActive (false);
			LockPanal.gameObject.SetActive (false);
		}

	}
	
	// Update is called once per frame
	void Update () {

		IsGunSold = PlayerPrefs.GetInt("IsGunSold1");
		
		if (Variables.playerMoney >= WeaponPrice && IsGunSold == 0) {
			BuyButton.interactable = true;
		}
		else {
			BuyButton.interactable = false;
		}
	}
	public void buyGun () {
		
		Variables.playerMoney -= WeaponPrice;	
		
		PlayerPrefs.SetInt ("IsGunSold1", 1);
		
		StartCoroutine (WaitTToClick ());
		
		SavedVariables.SaveVariables();
	}

	private IEnumerator WaitTToClick()
	{
		// The buy controls are hidden after a 0.1-second wait rather than inside the click
		// handler.
		yield return new WaitForSeconds (0.1f);
		BuyButton.gameObject.SetActive (false);
		EquipText.gameObject.SetActive (true);
		
		priceTextGameObject.gameObject.SetActive (false);
		LockPanal.gameObject.SetActive (false);
	}

	/// <summary>
	/// Only writes the flag; this class never reads it back.
	/// </summary>
	public void Gun1Equiped () {
		PlayerPrefs.SetInt ("IsGun1Equiped", 1);
	}

	public void ResetButton () {
		// Wipes every PlayerPrefs key, including all sold and equipped flags.
		PlayerPrefs.DeleteAll ();
	}

	public void AddMoney () {
		Variables.playerMoney = Variables.playerMoney + 10000;
		SavedVariables.SaveVariables();
	}

	public void ReduceMoney () {
		// No floor is applied: 3000 money becomes -2000.
		Variables.playerMoney = Variables.playerMoney - 5000;
		SavedVariables.SaveVariables();
	}

	/// <summary>
	/// Zeroes health packs, SensitivityValue, SmoothnessValue and money, then persists them.
	/// </summary>
	public void ReduceHealth () {
		Variables.totalHealthPacks = 0;
		Variables.SensitivityValue = 0f;
		Variables.SmoothnessValue = 0f;
		Variables.playerMoney  = 0;
		SavedVariables.SaveVariables();
	}
}
