/*
 * One-time gun purchase keyed by IsGunSold3: Start hides the buy controls if the key is 1, and
 * Update refreshes the price label and enables buying only when affordable and unowned. buyGun
 * spends the money, marks the gun sold, saves and hides the controls after 0.1 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class BuyGun3 : MonoBehaviour {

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
		
		IsGunSold = PlayerPrefs.GetInt ("IsGunSold3");

		if (IsGunSold == 1) {
			BuyButton.gameObject.SetActive (false);
			EquipText.gameObject.SetActive (true);
			priceTextGameObject.gameObject.SetActive (false);
			LockPanal.gameObject.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {

		priceText.text = "价格: " + WeaponPrice;
		
		// Re-read each frame so the button disables in the frame after purchase, before the
		// coroutine hides it.
		IsGunSold = PlayerPrefs.GetInt("IsGunSold3");
		
		if (Variables.playerMoney >= WeaponPrice && IsGunSold == 0) {
			BuyButton.interactable = true;
		}
		else {
			BuyButton.interactable = false;
		}
	}
	
	public void buyGun () {
		
		// Subtracted before the key is set; with a price of 800 and 1000 money this leaves 200.
		Variables.playerMoney -= WeaponPrice;	
		
		PlayerPrefs.SetInt ("IsGunSold3", 1);
		
		StartCoroutine (WaitTToClick ());
		
		SavedVariables.SaveVariables();
	}
	
	private IEnumerator WaitTToClick()
	{
		yield return new WaitForSeconds (0.1f);
		BuyButton.gameObject.SetActive (false);
		EquipText.gameObject.SetActive (true);
		
		priceTextGameObject.gameObject.SetActive (false);
		LockPanal.gameObject.SetActive (false);
	}
}
