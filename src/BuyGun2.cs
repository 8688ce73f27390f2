/*
 * Display for a gun that always appears owned: Start writes 1 to IsGunSold2 before reading it, so
 * the buy controls are hidden and Update keeps the button non-interactable whatever the money.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyGun2 : MonoBehaviour {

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
		
		PlayerPrefs.SetInt ("IsGunSold2", 1);

		IsGunSold = PlayerPrefs.GetInt("IsGunSold2");

		if (IsGunSold == 1) {
			BuyButton.gameObject.SetActive (false);
			EquipText.gameObject.SetActive (true);
			priceTextGameObject.gameObject.SetActive (false);
			LockPanal.gameObject.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// Reads 1 every frame after Start's write, so the else branch always runs.
		IsGunSold = PlayerPrefs.GetInt("IsGunSold2");

		if (Variables.playerMoney >= WeaponPrice && IsGunSold == 0) {
						BuyButton.interactable = true;
				} else {
						BuyButton.interactable = false;
				}
	}
	
	public void buyGun () {
	}

}
