/*
 * Shop entry for the weapon tracked by the PlayerPrefs flag "IsGunSold5", which is 0 or missing
 * until bought and 1 after. Start fills the price label and, if the flag is 1, hides the buy
 * button, price and lock panel and shows the equip text. Update and buyGun handle the purchase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BuyGun5 : MonoBehaviour
{   
    public int WeaponPrice;
    public int IsGunSold;
    public Button BuyButton;
    public GameObject EquipText;
    public Text priceText;
    public GameObject priceTextGameObject;
    public GameObject LockPanal;

    void Start()
    {   
        priceText.text = "价格: "+ WeaponPrice;
        SavedVariables.Load();
        IsGunSold = PlayerPrefs.GetInt("IsGunSold5");
        if(IsGunSold == 1){
            BuyButton.gameObject.SetActive(false);
            EquipText.gameObject.SetActive(true);
            priceTextGameObject.gameObject.SetActive(false);
            LockPanal.gameObject.SetActive(false);
        }

    }
 
    void Update()
    {   
        priceText.text = "价格: "+ WeaponPrice;
        IsGunSold = PlayerPrefs.GetInt("IsGunSold5");
        // The button is enabled only while Variables.playerMoney is at least WeaponPrice and the
        // flag is still 0.
        if(Variables.playerMoney >= WeaponPrice && IsGunSold == 0){
            BuyButton.interactable = true;
        }else{
            BuyButton.interactable = false;
        }     
    }

    public void buyGun(){
        // buyGun has no money check of its own. It depends on Update having disabled the button
        // when the player cannot afford the price.
        Variables.playerMoney -= WeaponPrice;
        PlayerPrefs.SetInt("IsGunSold5",1);
        StartCoroutine(WaitTToClick()); 
        SavedVariables.SaveVariables();
    }

    IEnumerator WaitTToClick()
    {
        yield return new WaitForSeconds(0.1f);
        BuyButton.gameObject.SetActive(false);
        EquipText.gameObject.SetActive(true);
        priceTextGameObject.gameObject.SetActive(false);
        LockPanal.gameObject.SetActive(false);
    }
}
