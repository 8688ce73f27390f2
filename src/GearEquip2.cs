/*
 * Unlocks the gear button only when the PlayerPrefs flag "IsGearSold2" is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class GearEquip2 : MonoBehaviour
{   
    public GameObject LockImage;
    public GameObject EquipedText;
    public Button GunButton;
    public int IsGunEquiped;
    void Start()
    {
        IsGunEquiped = PlayerPrefs.GetInt("IsGearSold2");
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
