/*
 * When the PlayerPrefs flag "IsGunSold2" is 1, Start hides the lock, enables the button and shows
 * the equipped label. Any other value leaves those objects in their scene state.
 */
using UnityEngine;
using UnityEngine.UI;

public class GunEquip2 : MonoBehaviour
{   
    public GameObject LockImage;
    public GameObject EquipedText;
    public Button GunButton;
    public int IsGunEquiped;
    void Start()
    {
        IsGunEquiped = PlayerPrefs.GetInt("IsGunSold2");
        if(IsGunEquiped == 1){
            LockImage.gameObject.SetActive(false);
            GunButton.interactable = true;
            EquipedText.gameObject.SetActive(true);
        }
    }

    public void ShowEquipedText(){
    }
}
