/*
 * Repeatable grenade purchase: each buyGear adds one grenade, subtracts the price and saves, while
 * Update shows the count and enables the button only on affordability.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyGear2 : MonoBehaviour {

	public int WeaponPrice;
	public int IsGearSold;

	public Button BuyButton;
	public GameObject EquipText;

	public Text priceText;

	public Text TotalBoughtText;

	// Use this for initialization
	void Start () {

		priceText.text = "价格: " + WeaponPrice;

		SavedVariables.Load ();
	}
	
	// Update is called once per frame
	void Update () {

		TotalBoughtText.text = "手榴弹数量 = " + Variables.totalGernades;


		// The IsGearSold2 value read here does not affect the button, so buying never locks it.
		IsGearSold = PlayerPrefs.GetInt ("IsGearSold2");

		if (Variables.playerMoney >= WeaponPrice) {
						BuyButton.interactable = true;
				} else {
						BuyButton.interactable = false;
				}
	}
	public void buyGear () {
		Variables.totalGernades++;
		Variables.playerMoney -= WeaponPrice;

		PlayerPrefs.SetInt ("IsGearSold2", 1);
		
		EquipText.gameObject.SetActive(true);

		SavedVariables.SaveVariables ();
	}
}
