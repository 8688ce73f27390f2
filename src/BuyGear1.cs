/*
 * Shop entry for a one-time gear purchase whose owned state lives in the PlayerPrefs key
 * IsGearSold1, where 1 means owned and a missing key reads as 0. Start hides the buy controls if
 * the gear is already owned. buyGear spends the money, sets the key and saves. Update re-reads the
 * key every frame, so the button locks right after buying.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class BuyGear1 : MonoBehaviour {

	public int WeaponPrice;
	public int IsGearSold;
	
	public Button BuyButton;
	public GameObject  EquipText;
	
	public Text priceText;
	public GameObject priceTextGameObject;	
	public GameObject LockPanal;

	// Use this for initialization
	void Start () {
		SavedVariables.Load ();
	
		IsGearSold = PlayerPrefs.GetInt ("IsGearSold1");
		
		if (IsGearSold == 1) {
			BuyButton.gameObject.SetActive (false);
			EquipText.gameObject.SetActive (true);
			priceTextGameObject.gameObject.SetActive (false);
			LockPanal.gameObject.SetActive (false);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
		priceText.text = "价格: " + WeaponPrice;
		
		IsGearSold = PlayerPrefs.GetInt("IsGearSold1");
		
		// Example: a price of 500 with 499 money, or with the key at 1, leaves the button
		// disabled.
		if (Variables.playerMoney >= WeaponPrice && IsGearSold == 0) {
			BuyButton.interactable = true;
		}
		else {
			BuyButton.interactable = false;
		}
	}
	private IEnumerator WaitTToClick()
	{
				yield return new WaitForSeconds (0.1f);

								BuyButton.gameObject.SetActive (false);
								EquipText.gameObject.SetActive (true);

		priceTextGameObject.gameObject.SetActive (false);
		LockPanal.gameObject.SetActive (false);

		}

	public void buyGear () {
		
		Variables.playerMoney -= WeaponPrice;	
		
		PlayerPrefs.SetInt ("IsGearSold1", 1);
		
		StartCoroutine (WaitTToClick ());
		
		SavedVariables.SaveVariables ();
	}
}
