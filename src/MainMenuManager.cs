/*
 * Drives the main menu scene. On start it makes sure an ad-controller object exists, relabels the
 * menu UI with Chinese text, loads saved data and applies first-run defaults, then sets the mute
 * toggle from the stored mute state. Each frame it reapplies the stored quality level, shows the
 * player's money and saves. The button handlers switch which of the shared panels are active, and
 * each panel switch leaves the weapon menu on its Weapons tab. Quality, frame-rate and mute values
 * are shared with Setting_script through the PlayerPrefs keys SelectedQuality, FrameRates and
 * MuteState.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;

public class MainMenuManager : MonoBehaviour
{

    /// <summary>
    /// Holds the quality index that Update reads from PlayerPrefs each frame just before applying
    /// it.
    /// </summary>
    int QulityNum;
	public string UrlToShare;
	public string MoreGamesUrl;
	/// <summary>
	/// Shows Variables.playerMoney. Update rewrites it every frame, so a change to the money value
	/// appears on the next frame without any other call.
	/// </summary>
	public Text MoneyText;

    public GameObject mainMenu;
    public GameObject WeaponMainMenu;

    public GameObject WeaponsPanal;
 	public GameObject GearsPanal;

    /// <summary>
    /// These two objects are the highlights behind the tab buttons. The handlers keep exactly one
    /// of them active, matching whichever of WeaponsPanal and GearsPanal is shown.
    /// </summary>
    public GameObject WeaponsPanalButtonBackG;
    public GameObject GearsPanalButtonBackG;

    public GameObject SubmainPanal;
    public GameObject ShopPanal;
    public GameObject SettingPanal;
    public GameObject MapPanal;

    /// <summary>
    /// Stays hidden until LevelMenu activates it. TranslateText also relabels its Text children.
    /// </summary>
    public GameObject loadingPanal;

    public GameObject firstTimetext;

    /// <summary>
    /// When the toggle is on, sound is on. Start turns it off when MuteState is 1.
    /// </summary>
    public Toggle toggleAudioMute;
    public string appId;
    int firstRun;

    void Start()
    {
        // GameObject.Find only finds active objects with this exact name. A new holder with a
        // YAdsController is created only when no such active object exists.
        if (GameObject.Find("AndroidCallUnity") == null)
        {
            GameObject AndroidCallObject = new GameObject();
            AndroidCallObject.name = "AndroidCallUnity";
            AndroidCallObject.AddComponent<YAdsController>();
        }

        // Runs before the saved data is loaded. If any Find path inside is missing, the call
        // throws and Start ends before the first-run setup below.
        TranslateText();

        // Load runs first, so on a first run the defaults below overwrite what it set.
        // SaveVariables then stores those defaults.
        SavedVariables.Load();
        // A missing key reads as 1, so a fresh install counts as a first run. The flag is set to 0
        // at once, so later launches take the else branch.
        if (PlayerPrefs.GetInt("FIRSTTIMEOPENING",1) == 1)
        {
            firstTimetext.gameObject.SetActive(true);
            Debug.Log("First Time Opening");
            PlayerPrefs.SetInt("FIRSTTIMEOPENING", 0);
            // First time opening state
            PlayerPrefs.SetInt("SelectedQuality", 2);   
            // Together with SelectedQuality 2, frame-rate index 2 gives 30 fps once
            // Setting_script.SetFrameRate applies it. Quality level 2 is applied by Update on
            // every frame.
            PlayerPrefs.SetInt("FrameRates",2);
            Variables.totalHealthPacks = 3;
            Variables.totalGernades = 3;
            Variables.SensitivityValue = 3f;
            Variables.SmoothnessValue = 0.3f;
            // The starting balance of 10000 is what MoneyText shows on a first run.
            Variables.playerMoney = 10000;
            SavedVariables.SaveVariables();
        }else
        {
            Debug.Log("NOT First Time Opening");
        }

        // GetInt returns 0 for a missing key, so with no stored MuteState the toggle starts on.
        if (PlayerPrefs.GetInt("MuteState") == 1)
            toggleAudioMute.isOn = false;
        else
            toggleAudioMute.isOn = true;
            
    }
    IEnumerator waitToCloseMapPanels()
    {
        yield return new WaitForSeconds(1.5f);
    }

    void Update()
    {
		// Reading and applying the stored level every frame keeps QualitySettings in step with
		// SelectedQuality, including values written by Setting_script.SetQuality.
		QulityNum = PlayerPrefs.GetInt("SelectedQuality");
        QualitySettings.SetQualityLevel(QulityNum);

        // Any change to Variables.playerMoney is shown and saved by the next frame.
        MoneyText.text = "" + Variables.playerMoney;
        SavedVariables.SaveVariables();
	}

	public void MoreGames()
	{
		Application.OpenURL (MoreGamesUrl);
	}
	
    public void loadTestScene()
    {
        // Loads synchronously and replaces the current scene. The scene name must be listed in the
        // build settings.
        SceneManager.LoadScene("Level1");
    }
	
    public void loadTestScene1()
    {
        SceneManager.LoadScene("Level2");
    }

    public void LevelMenu()
    {
        // The loading panel is shown before the asynchronous load starts, so it is visible while
        // the next scene loads in the background. StartCoroutine returns at the coroutine's first
        // yield, so the load begins within this same call.
        loadingPanal.gameObject.SetActive(true);
        StartCoroutine(waitToCloseMapPanels());
        SceneManager.LoadSceneAsync("LevelMenu");
    }

    public void Quit()
    {
        YAdsController.Exit();
    }

	public void RequestRating()
	{

	}
	
	public void ShareURL()
	{

	}

    public void PlayButtonPressed()
    {
        // Opens the weapon menu on its Weapons tab and hides the shop, settings and map panels.
        // mainMenu is left as it is.
        WeaponMainMenu.gameObject.SetActive(true);
        SubmainPanal.gameObject.SetActive(true);
        ShopPanal.gameObject.SetActive(false);
        SettingPanal.gameObject.SetActive(false);
        MapPanal.gameObject.SetActive(false);
        WeaponsPanal.gameObject.SetActive(true);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanalButtonBackG.gameObject.SetActive(true);
        GearsPanalButtonBackG.gameObject.SetActive(false);
    }
    public void BackButtonPressed()
    {        
        // The panel change is deferred by 0.1 seconds through a coroutine. WaitForSeconds counts
        // scaled time, so the change only happens once Time.timeScale lets time advance.
        StartCoroutine(waitForClickSound());
    }
    IEnumerator waitForClickSound()
    {
        yield return new WaitForSeconds(0.1f);
        // Restores mainMenu and hides every other panel. WeaponsPanal ends active, so the next
        // visit to the weapon menu starts on the Weapons tab.
        SubmainPanal.gameObject.SetActive(false);
        mainMenu.gameObject.SetActive(true);
        WeaponMainMenu.gameObject.SetActive(false);
        ShopPanal.gameObject.SetActive(false);
        SettingPanal.gameObject.SetActive(false);
        MapPanal.gameObject.SetActive(false);
        WeaponsPanal.gameObject.SetActive(false);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanal.gameObject.SetActive(true);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanalButtonBackG.gameObject.SetActive(true);
        GearsPanalButtonBackG.gameObject.SetActive(false);
    }
    public void ShopButtonPressed()
    {
        // In the shop view, mainMenu and the weapon menu are hidden and SubmainPanal hosts the
        // shop. The weapon tab is reset to Weapons for the next visit.
        mainMenu.gameObject.SetActive(false);
        WeaponMainMenu.gameObject.SetActive(false);

        SubmainPanal.gameObject.SetActive(true);
        ShopPanal.gameObject.SetActive(true);
        SettingPanal.gameObject.SetActive(false);
        MapPanal.gameObject.SetActive(false);

        WeaponsPanal.gameObject.SetActive(false);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanal.gameObject.SetActive(true);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanalButtonBackG.gameObject.SetActive(true);
        GearsPanalButtonBackG.gameObject.SetActive(false);

    }
    public void SettingButtonPressed()
    {

        // Unlike ShopButtonPressed and mapButtonPressed, this handler does not hide mainMenu.
        WeaponMainMenu.gameObject.SetActive(false);
        SubmainPanal.gameObject.SetActive(true);
        ShopPanal.gameObject.SetActive(false);
        SettingPanal.gameObject.SetActive(true);
        MapPanal.gameObject.SetActive(false);

        WeaponsPanal.gameObject.SetActive(false);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanal.gameObject.SetActive(true);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanalButtonBackG.gameObject.SetActive(true);
        GearsPanalButtonBackG.gameObject.SetActive(false);

    }
    public void mapButtonPressed()
    {
        // Builds the map view the same way as the shop view, with MapPanal in place of ShopPanal.
        mainMenu.gameObject.SetActive(false);
        WeaponMainMenu.gameObject.SetActive(false);

        SubmainPanal.gameObject.SetActive(true);
        ShopPanal.gameObject.SetActive(false);
        SettingPanal.gameObject.SetActive(false);
        MapPanal.gameObject.SetActive(true);

        WeaponsPanal.gameObject.SetActive(false);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanal.gameObject.SetActive(true);
        GearsPanal.gameObject.SetActive(false);
        WeaponsPanalButtonBackG.gameObject.SetActive(true);
        GearsPanalButtonBackG.gameObject.SetActive(false);
    }

    public void WeaponsPanalbuttonPressed()
    {
        // This is a tab switch only; the surrounding panels are left unchanged.
        WeaponsPanal.gameObject.SetActive(true);
        GearsPanal.gameObject.SetActive(false);

        WeaponsPanalButtonBackG.gameObject.SetActive(true);
        GearsPanalButtonBackG.gameObject.SetActive(false);

    }
    public void GearsPanalbuttonPressed()
    {
        WeaponsPanal.gameObject.SetActive(false);
        GearsPanal.gameObject.SetActive(true);

        WeaponsPanalButtonBackG.gameObject.SetActive(false);
        GearsPanalButtonBackG.gameObject.SetActive(true);

    }
    /// <summary>
    /// Replaces the English UI captions with Chinese text by walking fixed child paths under each
    /// panel, and hides or disables some main-menu and top-bar controls. Each Find must reach an
    /// existing child, because Find returns null for a missing one and the chained GetComponent
    /// then throws.
    /// </summary>
    private void TranslateText()
    {
        //加载页
        firstTimetext.GetComponent<Text>().text = "第一次启动将花费稍长的时间,请耐心等待!!";

        // GetComponentsInChildren without includeInactive skips Text components on inactive
        // objects. Of the ones found, only those named exactly Text are changed.
        foreach (Text txt in loadingPanal.GetComponentsInChildren<Text>())
        {
            if (txt.transform.name == "Text")
            {
                txt.text = "加载中...";
            }
        }

        //设置页
        SettingPanal.transform.Find("Sound").GetComponent<Text>().text = "音效";
        SettingPanal.transform.Find("Sound/Text (1)").GetComponent<Text>().text = "游戏音效";
        SettingPanal.transform.Find("Controls/Move_Text").GetComponent<Text>().text = "移动";
        SettingPanal.transform.Find("Controls/Aim_Text").GetComponent<Text>().text = "瞄准";
        SettingPanal.transform.Find("Controls/Text").GetComponent<Text>().text = "控制";
        SettingPanal.transform.Find("Sensitivity/Text").GetComponent<Text>().text = "灵敏度";
        SettingPanal.transform.Find("Smoothness/Text").GetComponent<Text>().text = "流畅度";
        SettingPanal.transform.Find("QualityDropdown/Text").GetComponent<Text>().text = "画质";
        SettingPanal.transform.Find("FrameRateDropdown/Text (1)").GetComponent<Text>().text = "帧率";

        //商店页面
        ShopPanal.transform.Find("Text").GetComponent<Text>().text = "商店";
        ShopPanal.transform.Find("Button (1)/Text").GetComponent<Text>().text = "观看广告";
        ShopPanal.transform.Find("Button (1)/Text (1)").GetComponent<Text>().text = "+ 1000金币";
        ShopPanal.transform.Find("Button (2)/Text").GetComponent<Text>().text = "观看广告";
        ShopPanal.transform.Find("Button (2)/Text (1)").GetComponent<Text>().text = "+ 1000金币"; 

        //武器界面
        Transform weapons = WeaponsPanal.transform.Find("Weapons");
        // Every child of Weapons must have all the paths below. The name check compares the
        // current English caption, so only Shotgun and Sniper are renamed and every other weapon
        // keeps its caption.
        for (int i = 0; i < weapons.childCount; i++)
        {
            var weapon = weapons.GetChild(i);
            weapon.Find("Weapon Static").GetComponent<Text>().text = "武器属性";

            weapon.Find("AddedToInventory_Text").GetComponent<Text>().text = "已拥有";

            weapon.Find("Fire Rate/Label").GetComponent<Text>().text = "射速";
            weapon.Find("Accuracy/Label").GetComponent<Text>().text = "精准度";
            weapon.Find("Damage/Label").GetComponent<Text>().text = "伤害";
            weapon.Find("Magazine/Label").GetComponent<Text>().text = "弹夹容量";
            weapon.Find("Reload Time/Label").GetComponent<Text>().text = "装填时间";

            weapon.Find("Buy/Text").GetComponent<Text>().text = "购买";
            var weaponName = weapon.Find("Gun Name").GetComponent<Text>().text;
            if (weaponName == "Shotgun")
            {
                weapon.Find("Gun Name").GetComponent<Text>().text = "霰弹枪";
            }else if (weaponName == "Sniper")
            {
                weapon.Find("Gun Name").GetComponent<Text>().text = "狙击枪";
            }
        }
        // The list entries get the same Shotgun and Sniper renaming on their Text child. Once an
        // entry has been renamed, a second call no longer matches it.
        Transform weaponList = WeaponsPanal.transform.Find("Scroll View/Viewport/Content");
        for(int i=0;i< weaponList.childCount; i++)
        {
            var weapon = weaponList.GetChild(i);
            var weaponName =  weapon.Find("Text").GetComponent<Text>().text;
            if (weaponName == "Shotgun")
            {
                weapon.Find("Text").GetComponent<Text>().text = "霰弹枪";
            }else if (weaponName == "Sniper")
            {
                weapon.Find("Text").GetComponent<Text>().text = "狙击枪";
            }
        }

        //工具
        GearsPanal.transform.Find("Scroll View/Viewport/Content/Gear1_Button/Text").GetComponent<Text>().text = "匕首";
        GearsPanal.transform.Find("Scroll View/Viewport/Content/Gear2_Button/Text").GetComponent<Text>().text = "手榴弹";
        GearsPanal.transform.Find("Scroll View/Viewport/Content/Gear3_Button/Text").GetComponent<Text>().text = "医疗包";


        // Each gear card has its own set of stat rows. Gear2 has no Magazine or
        // AddedToInventory_Text entries, and Gear3 uses Power, Health, Run Energy and Heal Time,
        // so the paths follow each card's layout.
        GearsPanal.transform.Find("Gears/Gear1/Gun Name").GetComponent<Text>().text = "匕首";
        GearsPanal.transform.Find("Gears/Gear1/Gear Static").GetComponent<Text>().text = "属性";
        GearsPanal.transform.Find("Gears/Gear1/AddedToInventory_Text").GetComponent<Text>().text = "已拥有";
        GearsPanal.transform.Find("Gears/Gear1/Fire Rate/Label").GetComponent<Text>().text = "攻速";
        GearsPanal.transform.Find("Gears/Gear1/Accuracy/Label").GetComponent<Text>().text = "精准度";
        GearsPanal.transform.Find("Gears/Gear1/Damage/Label").GetComponent<Text>().text = "伤害";
        GearsPanal.transform.Find("Gears/Gear1/Magazine/Label").GetComponent<Text>().text = "容量";
        GearsPanal.transform.Find("Gears/Gear1/Reload Time/Label").GetComponent<Text>().text = "装填时间";
        GearsPanal.transform.Find("Gears/Gear1/Buy/Text").GetComponent<Text>().text = "购买";

        GearsPanal.transform.Find("Gears/Gear2/Gun Name").GetComponent<Text>().text = "手榴弹";
        GearsPanal.transform.Find("Gears/Gear2/Gear Static").GetComponent<Text>().text = "属性";
        GearsPanal.transform.Find("Gears/Gear2/Fire Rate/Label").GetComponent<Text>().text = "攻速";
        GearsPanal.transform.Find("Gears/Gear2/Accuracy/Label").GetComponent<Text>().text = "精准度";
        GearsPanal.transform.Find("Gears/Gear2/Damage/Label").GetComponent<Text>().text = "伤害";
        GearsPanal.transform.Find("Gears/Gear2/Reload Time/Label").GetComponent<Text>().text = "装填时间";
        GearsPanal.transform.Find("Gears/Gear2/Buy/Text").GetComponent<Text>().text = "购买";

        GearsPanal.transform.Find("Gears/Gear3/Gun Name").GetComponent<Text>().text = "医疗包";
        GearsPanal.transform.Find("Gears/Gear3/Gear Static").GetComponent<Text>().text = "属性";
        GearsPanal.transform.Find("Gears/Gear3/Power/Label").GetComponent<Text>().text = "力量";
        GearsPanal.transform.Find("Gears/Gear3/Health/Label").GetComponent<Text>().text = "生命值";
        GearsPanal.transform.Find("Gears/Gear3/Run Energy/Label").GetComponent<Text>().text = "消耗";
        GearsPanal.transform.Find("Gears/Gear3/Heal Time/Label").GetComponent<Text>().text = "治疗时间";
        GearsPanal.transform.Find("Gears/Gear3/Buy/Text").GetComponent<Text>().text = "购买";


        mainMenu.transform.Find("Play/Text").GetComponent<Text>().text = "开始游戏";
        mainMenu.transform.Find("Settings/Text").GetComponent<Text>().text = "设置";
        // These main-menu buttons are deactivated, so they stay in the scene but cannot be seen or
        // clicked.
        mainMenu.transform.Find("More").gameObject.SetActive(false);
        mainMenu.transform.Find("Rate").gameObject.SetActive(false);
        mainMenu.transform.Find("Share").gameObject.SetActive(false);

        mainMenu.transform.Find("WatchFreeVideo").gameObject.SetActive(false);
        mainMenu.transform.Find("Panel").gameObject.SetActive(false);

        SubmainPanal.transform.Find("Top Panal/Shop").gameObject.SetActive(false);
        // Disabling the Button component keeps the money display visible while its clicks are
        // ignored. Its Image (1) child is hidden.
        SubmainPanal.transform.Find("Top Panal/Money_Button").GetComponent<Button>().enabled = false;
        SubmainPanal.transform.Find("Top Panal/Money_Button/Image (1)").gameObject.SetActive(false);
        SubmainPanal.transform.Find("Top Panal/Play/Text").GetComponent<Text>().text = "开 始";


        WeaponMainMenu.transform.Find("Gears_button/Text").GetComponent<Text>().text = "工具";
        WeaponMainMenu.transform.Find("Weapons_button/Text").GetComponent<Text>().text = "武器";

    }

}
