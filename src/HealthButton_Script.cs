/*
 * Drives a heal button from the saved pack count in Variables.totalHealthPacks and from the
 * player's FPSPlayer hit points. It also shows how many packs are left.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthButton_Script : MonoBehaviour {

	public Button HealthButton;
	public Text RemainingHealthPacks;
	private FPSPlayer FPSPlayerComponent;

	void Start () {
			FPSPlayerComponent = Camera.main.transform.GetComponent<CameraControl>().playerObj.GetComponent<FPSPlayer>();
			// At start only the pack count matters. Zero or negative disables the button.
			if(Variables.totalHealthPacks <= 0){
			HealthButton.interactable=false;
		}
		else{
			HealthButton.interactable=true;
		}
		

	}
	public void Update () {
		// The player component is found again every frame through the main camera's CameraControl.
		FPSPlayerComponent = Camera.main.transform.GetComponent<CameraControl>().playerObj.GetComponent<FPSPlayer>();
		// Full health also disables the button. For example, at 100 or more hit points no pack can
		// be spent.
		if(Variables.totalHealthPacks <= 0 || FPSPlayerComponent.hitPoints>=100f){
			HealthButton.interactable=false;
		}
		else{
			HealthButton.interactable=true;
		}
		
		RemainingHealthPacks.text = "" + Variables.totalHealthPacks;

	}
	public void addhealth()
	{
		// Each use heals 100, takes one pack and saves the new count.
		FPSPlayerComponent.HealPlayer(100, false);
		Variables.totalHealthPacks = Variables.totalHealthPacks-1;
		SavedVariables.SaveVariables();
	}
	
}
