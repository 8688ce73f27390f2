using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Gernade_Script : MonoBehaviour {

	/// <summary>
	/// Must match a weaponNumber in PlayerWeapons.weaponOrder, otherwise no weapon is found below.
	/// </summary>
	[Tooltip("The number that corresponds with this weapon's index in the PlayerWeapons script weaponOrder array.")]
	public int weaponNumber = 10;
	
	public Text RemainingGrenades;
	private GameObject weaponObj;
	private WeaponBehavior WeaponBehaviorComponent;
	private PlayerWeapons PlayerWeaponsComponent;

	void Start () {
		StartCoroutine(GetGernadeammo());

	}
	
	// Update is called once per frame
	void Update () {
		RemainingGrenades.text = "" + Variables.totalGernades;

		
	}

	IEnumerator GetGernadeammo(){
	

		// Waits one second before reading the camera's weapon object.
		yield return new WaitForSeconds(1);
		weaponObj = Camera.main.transform.GetComponent<CameraControl>().weaponObj;
			PlayerWeaponsComponent = weaponObj.GetComponentInChildren<PlayerWeapons>();
			// Walks the weapon order looking for the WeaponBehavior whose number equals
			// weaponNumber.
			for (int i=0; i<PlayerWeaponsComponent.weaponOrder.Length; i++) {
				//this searches the weapon ordering and finds this weapon based on #
				if (PlayerWeaponsComponent.weaponOrder[i].GetComponent<WeaponBehavior>().weaponNumber == weaponNumber) {
						weaponObj = PlayerWeaponsComponent.weaponOrder[i];
						WeaponBehaviorComponent = weaponObj.GetComponent<WeaponBehavior>();
						break;
				} 
			}

			//After we found WeaponBehaviorComponent, add the saved grenades to its ammo
			WeaponBehaviorComponent.ammo += Variables.totalGernades;
	}
}
