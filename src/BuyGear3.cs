/*
 * Repeatable health-pack purchase: each buyGear adds one pack, subtracts the price and saves, and
 * Update refreshes the count and price labels every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyGear3 : MonoBehaviour {

	public int WeaponPrice;
	public int IsGearSold;
	
	public Button BuyButton;
	public GameObject  EquipText;
	
	public Text priceText;

	public Text TotalBoughtText;
	
	// Use this for initialization
	void Start () {
		
		priceText.text = "价格: " + WeaponPrice;
		
		SavedVariables.Load ();
	}
	
	// Update is called once per frame
	void Update () {

		TotalBoughtText.text = "医疗包数量 = " + Variables.totalHealthPacks;

		priceText.text = "价格: " + WeaponPrice;
		
		IsGearSold = PlayerPrefs.GetInt ("IsGearSold3");
		
		// Only money decides the button; for example, a price of 200 and 350 money allow one buy,
		// after which the remaining 150 disables it.
		if (Variables.playerMoney >= WeaponPrice) {
			BuyButton.interactable = true;
		}
		else {
			BuyButton.interactable = false;
		}
	}
	public void buyGear () {
		Variables.totalHealthPacks++;
		Variables.playerMoney -= WeaponPrice;
		
		PlayerPrefs.SetInt ("IsGearSold3", 1);
		
		EquipText.gameObject.SetActive(true);
		
		SavedVariables.SaveVariables ();
	}
}
