/*
 * Unlocks the gun button when "IsGunSold6" is 1. BuyGun6.buyGun writes that flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunEquip6 : MonoBehaviour
{   
    public GameObject LockImage;
    public GameObject EquipedText;
    public Button GunButton;
    public int IsGunEquiped;
    void Start()
    {
        IsGunEquiped = PlayerPrefs.GetInt("IsGunSold6");
        // Any other value keeps the lock image showing and the button disabled. This includes a
        // missing key, which reads as 0.
        if(IsGunEquiped == 1){
            LockImage.gameObject.SetActive(false);
            GunButton.interactable = true;
        }else{
            LockImage.gameObject.SetActive(true);
            GunButton.interactable = false;
        }
    }

    public void ShowEquipedText(){
        EquipedText.gameObject.SetActive(true);
    }
}
