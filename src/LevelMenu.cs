/*
 * Drives a level-select screen that switches between a map panel and two world panels. Each button
 * handler starts a coroutine that waits 0.1 seconds and then sets which panels and which of the
 * two back buttons are active. The first back button loads the MainMenu scene, and the second
 * returns to the map. Start fills in the labels and the money amount, then hides both world panels
 * after half a second.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class LevelMenu : MonoBehaviour {

	public Text MoneyText;
	public GameObject World1Panal;
	public GameObject World2Panal;
	public GameObject MapPanal;

	public GameObject backButton1;
	public GameObject backButton2;

	void Start(){

		TranslateText ();

		// Shows the current value of Variables.playerMoney, read once when the scene starts.
		MoneyText.text = ""+Variables.playerMoney;

		backButton2.gameObject.SetActive (false);

		StartCoroutine (WaittocloseWorldsPanal());

	}

	IEnumerator WaittocloseWorldsPanal(){
		yield return new WaitForSeconds (0.5f);
		World1Panal.gameObject.SetActive (false);
		World2Panal.gameObject.SetActive (false);
	}

	public void World1buttonPressed(){
		StartCoroutine (WorldButton1Wait ());
	}
	public void World2buttonPressed(){
		StartCoroutine (WorldButton2Wait ());
	}

	public void BackButtonPressed1(){
		StartCoroutine (BackButton1Wait ());
	}

	public void BackButtonPressed2(){
		StartCoroutine (BackButton2Wait ());
	}

	IEnumerator BackButton1Wait(){
		yield return new WaitForSeconds (0.1f);
		SceneManager.LoadScene ("MainMenu");
	}
	/// <summary>
	/// Each world and back transition turns on exactly one back button: backButton1 on the map,
	/// backButton2 inside a world panel.
	/// </summary>
	IEnumerator BackButton2Wait(){
		yield return new WaitForSeconds (0.1f);
		MapPanal.gameObject.SetActive (true);
		World1Panal.gameObject.SetActive (false);
		World2Panal.gameObject.SetActive (false);
		backButton1.gameObject.SetActive (true);
		backButton2.gameObject.SetActive (false);
	}

	IEnumerator WorldButton1Wait(){
		yield return new WaitForSeconds (0.1f);
		MapPanal.gameObject.SetActive (false);
		World1Panal.gameObject.SetActive (true);
		World2Panal.gameObject.SetActive (false);
		backButton1.gameObject.SetActive (false);
		backButton2.gameObject.SetActive (true);
	}
	IEnumerator WorldButton2Wait(){
		yield return new WaitForSeconds (0.1f);
		MapPanal.gameObject.SetActive (false);
		World1Panal.gameObject.SetActive (false);
		World2Panal.gameObject.SetActive (true);
		backButton1.gameObject.SetActive (false);
		backButton2.gameObject.SetActive (true);
	}

	/// <summary>
	/// Looks up labels by child path, so renaming these children makes Find return null and the
	/// text assignment throw.
	/// </summary>
	void TranslateText(){

		MapPanal.transform.Find ("Text").GetComponent<Text> ().text = "选择章节";

		MapPanal.transform.Find ("World1_Button/Text").GetComponent<Text> ().text = "章节 1";
		MapPanal.transform.Find ("World2_Button/Text").GetComponent<Text> ().text = "章节 2";

		backButton1.transform.GetComponentInChildren<Text> ().text = "返回";
		backButton2.transform.GetComponentInChildren<Text> ().text = "返回";
	}

}
