// The game's scenes, built in code: Unity's scene files are not here, so each builder makes the
// objects that the scripts' public fields reference and the child paths they look up, wires each
// control to its handler as the scene does, and leaves active what a player first sees. The
// builders are registered with the stand-in's SceneManager under the scenes' names.
using System;
using System.Linq;
using MadLevelManager;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code. Every builder makes its own root objects, points the
/// scripts' public fields at the children it creates, adds click and value listeners, and then
/// deactivates what should not show at first. Before a builder runs, Engine.Frame destroys the
/// previous scene's root objects that are not kept on load, so loading a scene again never finds
/// the last load's children.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Index i names Gun(i+1) in the shop and the inventory and pairs with BuyGun(i+1),
	/// GunEquip(i+1) and gunPrices[i]; the mission's inventory loop also uses this length, 6, as
	/// the point where its gear slots begin.
	/// </summary>
	static readonly string[] gunNames = { "M4", "Glock", "AK-47", "Shotgun", "Sniper", "MP5" };
	/// <summary>
	/// The shop reads these from index 0 for Gear1 to Gear3, while the inventory reads gearNames[i
	/// - 6], so its two gear slots get Knife and Grenade.
	/// </summary>
	static readonly string[] gearNames = { "Knife", "Grenade", "Health Pack" };
	/// <summary>
	/// Each stat becomes an item child with a Label text; the first gear reuses this list.
	/// </summary>
	static readonly string[] gunStats = { "Fire Rate", "Accuracy", "Damage", "Magazine", "Reload Time" };

	/// <summary>
	/// This must run before Engine.Boot, since SceneManager.Build looks up the scene's builder by
	/// name; every mission name shares BuildMission, so all levels get the same layout.
	/// </summary>
	public static void Register ()
	{
		SceneManager.Register ("MainMenu", BuildMainMenu);
		SceneManager.Register ("LevelMenu", BuildLevelMenu);
		// Level1 and Level2 are registered whether or not the configuration lists them; a name in
		// both is registered twice, and the second call only replaces the entry with the same
		// builder.
		foreach (string level in MadLevel.levelNames.Concat (new[] { "Level1", "Level2" }))
			SceneManager.Register (level, BuildMission);
	}

	/// <summary>The child at this path under root, made where missing.</summary>
	static GameObject At (GameObject root, string path)
	{
		// Walks the path one part at a time from root. On an empty canvas, At(canvas, "Top
		// Panal/Money_Button/Text") makes all three parts; a later call with that path, or with
		// "Top Panal/Shop", reuses the parts already made, so builders can name a child several
		// times and set its fields in any order.
		Transform t = root.transform;
		foreach (string part in path.Split ('/'))
		{
			Transform child = t.Find (part);
			if (child == null)
			{
				child = new GameObject (part).transform;
				// Parenting the new child under t lets the next part's Find, and any later call,
				// reach it.
				child.parent = t;
			}
			t = child;
		}
		return t.gameObject;
	}

	/// <summary>The child at this path with this component, both made where missing.</summary>
	static T At<T> (GameObject root, string path) where T : Component, new()
	{
		GameObject go = At (root, path);
		// Reusing a component that is already there keeps one per object, so a second At<Text> on
		// a path returns the first Text instead of adding another.
		return go.GetComponent<T> () ?? go.AddComponent<T> ();
	}

	/// <summary>
	/// Listeners add up: OnClick on a path that already has a button keeps the earlier handlers and
	/// adds this one. It returns the button so callers can keep it in a field or hand it to
	/// ClickSounds.
	/// </summary>
	static Button OnClick (GameObject root, string path, UnityAction handler)
	{
		Button button = At<Button> (root, path);
		button.onClick.AddListener (handler);
		return button;
	}

	/// <summary>
	/// Each path gets an empty Text, or keeps the one already there; the strings are left unset.
	/// </summary>
	static void Texts (GameObject root, params string[] paths)
	{
		foreach (string path in paths)
			At<Text> (root, path);
	}

	/// <summary>
	/// This only deactivates. The objects and every field pointing at them remain, and a
	/// MonoBehaviour on them gets Start only in the first frame after it is active again, because
	/// Engine.Frame checks isActiveAndEnabled.
	/// </summary>
	static void Hide (params GameObject[] objects)
	{
		foreach (GameObject go in objects)
			go.SetActive (false);
	}

	static void ClickSounds (AudioClip sound, params Button[] buttons)
	{
		// Each button gets its own ClickSound component, and all of them share the one clip passed
		// in.
		foreach (Button button in buttons)
			button.gameObject.AddComponent<ClickSound> ().sound = sound;
	}

	static Dropdown Options (GameObject panel, string path, params string[] options)
	{
		Dropdown dropdown = At<Dropdown> (panel, path);
		// Options keep their order, so a dropdown value is an index: for Quality, 0 is Low, 1 is
		// Normal and 2 is High.
		dropdown.options.AddRange (options.Select (option => new Dropdown.OptionData (option)));
		// The caption is a Label child of the dropdown and starts at the first option, so options
		// must not be empty or options[0] throws.
		dropdown.captionText = At<Text> (panel, path + "/Label");
		dropdown.captionText.text = options[0];
		return dropdown;
	}

	/// <summary>The settings controls, wired to a Setting_script on the panel; returns the sound toggle.</summary>
	static Toggle Settings (GameObject panel)
	{
		Texts (panel, "Sound", "Sound/Text (1)", "Controls/Move_Text", "Controls/Aim_Text", "Controls/Text",
			"Sensitivity/Text", "Smoothness/Text", "QualityDropdown/Text", "FrameRateDropdown/Text (1)");
		// The settings script sits on the panel itself, so it starts only once that panel is
		// active.
		Setting_script settings = panel.AddComponent<Setting_script> ();
		settings.SensitivitySliderValue = At<Slider> (panel, "Sensitivity/Slider");
		settings.SmoothnessSliderValue = At<Slider> (panel, "Smoothness/Slider");
		settings.QualityDropDown = Options (panel, "QualityDropdown", "Low", "Normal", "High");
		settings.FrameRateDropDown = Options (panel, "FrameRateDropdown", "Low", "Normal", "Smooth", "HD");
		// The slider's new value is dropped, and the Adjust methods are called with no argument.
		settings.SensitivitySliderValue.onValueChanged.AddListener (value => settings.AdjustSliderSensitivity ());
		settings.SmoothnessSliderValue.onValueChanged.AddListener (value => settings.AdjustSliderSmoothness ());
		// The dropdowns pass their new index straight to SetQuality and SetFrameRate.
		settings.QualityDropDown.onValueChanged.AddListener (settings.SetQuality);
		settings.FrameRateDropDown.onValueChanged.AddListener (settings.SetFrameRate);
		Toggle sound = At<Toggle> (panel, "Sound/Toggle");
		// The toggle's new state is ignored: every change, on or off, calls mute.
		sound.onValueChanged.AddListener (on => settings.mute ());
		// The main menu keeps this toggle, while the mission's settings panel discards it.
		return sound;
	}

	/// <summary>One shop item with its buy script: name, stat labels, price, buy button and the
	/// text shown once it is owned. A one-time purchase also hides its price and lock; a
	/// consumable shows how many are owned.</summary>
	static dynamic ShopItem (GameObject item, Func<GameObject, dynamic> script, string title, string statsLabel, string[] stats, int price, bool once)
	{
		At<Text> (item, "Gun Name").text = title;
		Texts (item, statsLabel, "Buy/Text");
		Texts (item, stats.Select (stat => stat + "/Label").ToArray ());
		// The factory adds the item's buy component to the item object. Because buy is dynamic,
		// the BuyGun and BuyGear types share this code by field name, and a field that one of them
		// lacks throws a RuntimeBinderException while the scene is built.
		dynamic buy = script (item);
		buy.WeaponPrice = price;
		buy.BuyButton = At<Button> (item, "Buy");
		buy.priceText = At<Text> (item, "Price");
		buy.EquipText = At<Text> (item, "AddedToInventory_Text").gameObject;
		Hide (buy.EquipText);
		// For example, the Knife gear is one-time and gets a Lock child, while Grenade and Health
		// Pack get a Total text instead.
		if (once)
		{
			buy.priceTextGameObject = buy.priceText.gameObject;
			buy.LockPanal = At (item, "Lock");
		}
		else
			buy.TotalBoughtText = At<Text> (item, "Total");
		return buy;
	}

	static void BuildMainMenu ()
	{
		GameObject canvas = new GameObject ("Canvas");
		// The manager is a root object of its own, not a child of the canvas.
		MainMenuManager menu = new GameObject ("MainMenuManager").AddComponent<MainMenuManager> ();
		menu.mainMenu = At (canvas, "MainMenu");
		menu.WeaponMainMenu = At (canvas, "WeaponMainMenu");
		menu.WeaponsPanal = At (menu.WeaponMainMenu, "WeaponsPanal");
		menu.GearsPanal = At (menu.WeaponMainMenu, "GearsPanal");
		menu.WeaponsPanalButtonBackG = At (menu.WeaponMainMenu, "Weapons_button/BackG");
		menu.GearsPanalButtonBackG = At (menu.WeaponMainMenu, "Gears_button/BackG");
		menu.SubmainPanal = At (canvas, "SubmainPanal");
		menu.ShopPanal = At (menu.SubmainPanal, "ShopPanal");
		menu.SettingPanal = At (menu.SubmainPanal, "SettingPanal");
		menu.MapPanal = At (menu.SubmainPanal, "MapPanal");
		menu.loadingPanal = At (canvas, "LoadingPanal");
		At<Text> (menu.loadingPanal, "Text").text = "Loading...";
		menu.firstTimetext = At<Text> (canvas, "FirstTimeText").gameObject;
		menu.MoneyText = At<Text> (menu.SubmainPanal, "Top Panal/Money_Button/Text");
		menu.toggleAudioMute = Settings (menu.SettingPanal);

		Texts (menu.mainMenu, "Play/Text", "Settings/Text");
		// These are bare objects with no Button, so clicking them only prints that there is
		// nothing to click.
		foreach (string hidden in new[] { "More", "Rate", "Share", "WatchFreeVideo", "Panel" })
			At (menu.mainMenu, hidden);
		Texts (menu.WeaponMainMenu, "Weapons_button/Text", "Gears_button/Text");
		Texts (menu.ShopPanal, "Text", "Button (1)/Text", "Button (1)/Text (1)", "Button (2)/Text", "Button (2)/Text (1)");
		Texts (menu.SubmainPanal, "Top Panal/Play/Text");
		// This button has no listener, so clicking it does nothing.
		At<Button> (menu.SubmainPanal, "Top Panal/Money_Button");
		At (menu.SubmainPanal, "Top Panal/Money_Button/Image (1)");
		OnClick (menu.SubmainPanal, "Top Panal/Shop", menu.ShopButtonPressed);
		// Which scene each map button loads is up to the manager's two load handlers.
		OnClick (menu.MapPanal, "Level1", menu.loadTestScene);
		OnClick (menu.MapPanal, "Level2", menu.loadTestScene1);
		// The nine buttons below share one clip; because OnClick returns each button, wiring and
		// sound fit in one expression, and buttons left out of it, such as the top panel's Shop,
		// are silent.
		ClickSounds (new AudioClip { name = "click" },
			OnClick (menu.mainMenu, "Play", menu.PlayButtonPressed),
			OnClick (menu.mainMenu, "Shop", menu.ShopButtonPressed),
			OnClick (menu.mainMenu, "Settings", menu.SettingButtonPressed),
			OnClick (menu.mainMenu, "Map", menu.mapButtonPressed),
			OnClick (menu.mainMenu, "Quit", menu.Quit),
			OnClick (menu.WeaponMainMenu, "Weapons_button", menu.WeaponsPanalbuttonPressed),
			OnClick (menu.WeaponMainMenu, "Gears_button", menu.GearsPanalbuttonPressed),
			OnClick (menu.SubmainPanal, "Top Panal/Play", menu.LevelMenu),
			OnClick (menu.SubmainPanal, "Top Panal/Back", menu.BackButtonPressed));

		// Factory i adds BuyGun(i+1) and matches gunNames[i] and gunPrices[i]; for example, i = 1
		// is the Glock at price 0.
		Func<GameObject, dynamic>[] guns = { g => g.AddComponent<BuyGun1> (), g => g.AddComponent<BuyGun2> (), g => g.AddComponent<BuyGun3> (),
			g => g.AddComponent<BuyGun4> (), g => g.AddComponent<BuyGun5> (), g => g.AddComponent<BuyGun6> () };
		int[] gunPrices = { 2000, 0, 3000, 5000, 8000, 10000 };
		for (int i = 0; i < guns.Length; i++)
		{
			dynamic gun = ShopItem (At (menu.WeaponsPanal, "Weapons/Gun" + (i + 1)), guns[i], gunNames[i], "Weapon Static", gunStats, gunPrices[i], true);
			// The cast is needed because a lambda can't be the argument of a dynamically
			// dispatched call such as AddListener on a dynamic. Since gun is declared inside the
			// loop body, each closure holds its own item.
			gun.BuyButton.onClick.AddListener ((UnityAction)(() => gun.buyGun ()));
			At<Text> (menu.WeaponsPanal, "Scroll View/Viewport/Content/Gun" + (i + 1) + "_Button/Text").text = gunNames[i];
		}
		// At<BuyGun1> finds the BuyGun1 that the loop put on Gun1 instead of adding another, so
		// the debug buttons act through that same script.
		BuyGun1 debug = At<BuyGun1> (menu.WeaponsPanal, "Weapons/Gun1");
		OnClick (menu.WeaponsPanal, "Debug/AddMoney", debug.AddMoney);
		OnClick (menu.WeaponsPanal, "Debug/ReduceMoney", debug.ReduceMoney);
		OnClick (menu.WeaponsPanal, "Debug/ReduceHealth", debug.ReduceHealth);
		OnClick (menu.WeaponsPanal, "Debug/ResetButton", debug.ResetButton);
		OnClick (menu.WeaponsPanal, "Debug/Gun1Equiped", debug.Gun1Equiped);

		Func<GameObject, dynamic>[] gears = { g => g.AddComponent<BuyGear1> (), g => g.AddComponent<BuyGear2> (), g => g.AddComponent<BuyGear3> () };
		// Gear1 reuses the five gun stats, Gear2 has four of them, and Gear3 has its own four.
		string[][] gearStats = { gunStats, new[] { "Fire Rate", "Accuracy", "Damage", "Reload Time" }, new[] { "Power", "Health", "Run Energy", "Heal Time" } };
		int[] gearPrices = { 1000, 500, 500 };
		for (int i = 0; i < gears.Length; i++)
		{
			// Only i == 0, the Knife, is a one-time purchase.
			dynamic gear = ShopItem (At (menu.GearsPanal, "Gears/Gear" + (i + 1)), gears[i], gearNames[i], "Gear Static", gearStats[i], gearPrices[i], i == 0);
			gear.BuyButton.onClick.AddListener ((UnityAction)(() => gear.buyGear ()));
			At<Text> (menu.GearsPanal, "Scroll View/Viewport/Content/Gear" + (i + 1) + "_Button/Text").text = gearNames[i];
		}

		// The ad scripts live on the manager's object; the second one gets no fields here.
		GameAd_script ad = menu.gameObject.AddComponent<GameAd_script> ();
		ad.adpanal = At (canvas, "AdPanal");
		ad.GameUrl = "https://example.com/game1";
		ad.GameUrl1 = "https://example.com/game2";
		OnClick (ad.adpanal, "Game1", ad.GameButtonPress);
		OnClick (ad.adpanal, "Game2", ad.GameButtonPress1);
		OnClick (ad.adpanal, "Close", ad.closeButtonPress);
		menu.gameObject.AddComponent<AdmobInterstialAds> ();

		GameObject music = new GameObject ("BackgroundMusic");
		music.AddComponent<AudioSource> ().clip = new AudioClip { name = "music" };
		music.AddComponent<BackGrounddSound_Script> ();

		// What stays active is the canvas, the main menu, the ad panel, the manager and music
		// objects, and WeaponsPanal with its button backdrop, which show only once their hidden
		// parent WeaponMainMenu is activated.
		Hide (menu.WeaponMainMenu, menu.GearsPanal, menu.GearsPanalButtonBackG, menu.SubmainPanal, menu.ShopPanal, menu.SettingPanal,
			menu.MapPanal, menu.loadingPanal, menu.firstTimetext);
	}

	static void BuildLevelMenu ()
	{
		// This builder hides nothing, so both world panels and both back buttons start active.
		GameObject canvas = new GameObject ("Canvas");
		LevelMenu menu = new GameObject ("LevelMenu").AddComponent<LevelMenu> ();
		menu.MapPanal = At (canvas, "MapPanal");
		menu.World1Panal = At (canvas, "World1Panal");
		menu.World2Panal = At (canvas, "World2Panal");
		// These fields take the buttons' GameObjects, not the Button components.
		menu.backButton1 = OnClick (canvas, "BackButton1", menu.BackButtonPressed1).gameObject;
		menu.backButton2 = OnClick (canvas, "BackButton2", menu.BackButtonPressed2).gameObject;
		menu.MoneyText = At<Text> (canvas, "Money/Text");
		Texts (canvas, "MapPanal/Text", "MapPanal/World1_Button/Text", "MapPanal/World2_Button/Text", "BackButton1/Text", "BackButton2/Text");
		OnClick (menu.MapPanal, "World1_Button", menu.World1buttonPressed);
		OnClick (menu.MapPanal, "World2_Button", menu.World2buttonPressed);
		new GameObject ("AppLovin").AddComponent<applovinLevelMenuAdScript> ();
	}

	/// <summary>The win or lose menu: its labels, Retry and Menu, and the buttons that
	/// LevelManager hides.</summary>
	static GameObject ResultMenu (GameObject canvas, string name, LevelManager level)
	{
		// The win and lose menus share this layout, and the Retry and Menu buttons of both call
		// the same LevelManager handlers.
		GameObject menu = At (canvas, name);
		Texts (menu, "Mission Failed Text", "ScoreText", "Enemies KilledText", "HeadshotsText", "LevelNameText", "TimeText", "Retry/Text", "Menu/Text");
		foreach (string hidden in new[] { "Share", "Rate", "FreeCoins" })
			At (menu, hidden);
		OnClick (menu, "Retry", level.RetryButtonPressed);
		OnClick (menu, "Menu", level.menuButtonPressed);
		return menu;
	}

	/// <summary>
	/// The value sits under its label, for example "ScoreText/Value", so it is a separate Text from
	/// the label that ResultMenu makes.
	/// </summary>
	static Text Value (GameObject menu, string label)
	{
		return At<Text> (menu, label + "/Value");
	}

	public static void BuildMission ()
	{
		GameObject canvas = new GameObject ("Canvas");
		LevelManager level = new GameObject ("LevelManager").AddComponent<LevelManager> ();

		GameObject hud = At (canvas, "HUD");
		level.TimeText = At<Text> (hud, "Time/Text");
		level.EnimiesText = At<Text> (hud, "Enemies/Text");
		Texts (hud, "Inventory_Button/Button/Text");
		OnClick (hud, "Inventory_Button/Button", level.InventoryButtonPressed);
		OnClick (hud, "Pause", level.PauseButtonClicked);
		HealthButton_Script health = hud.AddComponent<HealthButton_Script> ();
		// The health button is wired to the same script that keeps it as a field.
		health.HealthButton = OnClick (hud, "Health", health.addhealth);
		health.RemainingHealthPacks = At<Text> (hud, "Health/Text");
		hud.AddComponent<Gernade_Script> ().RemainingGrenades = At<Text> (hud, "Grenade/Text");
		level.EnemyKilled_PopUp = At (hud, "KillPopup");
		level.EnemyKilled_PopUpText = At<Text> (level.EnemyKilled_PopUp, "Text");
		// The popup's script gets the popup object itself as its panel.
		level.EnemyKilled_PopUp.AddComponent<EnemyKilled_ScorePopup> ().popUPpanal = level.EnemyKilled_PopUp;
		level.HeadShotPopUP = At<Text> (hud, "HeadShotPopup").gameObject;
		level.fadeOutImage = At<Image> (canvas, "FadeOut");
		level.fadeInImage = At<Image> (canvas, "FadeIn");
		level.FadeInImage = level.fadeInImage.gameObject;

		level.PauseMenu = At (canvas, "PauseMenu");
		Texts (level.PauseMenu, "Pause_Text", "Resume/Text", "Restart/Text", "Setting/Text", "MainMenu/Text");
		OnClick (level.PauseMenu, "Resume", level.ResumeButtonPressed);
		OnClick (level.PauseMenu, "Restart", level.RestartButtonPressed);
		OnClick (level.PauseMenu, "Setting", level.SettingButtonPressed);
		OnClick (level.PauseMenu, "MainMenu", level.MainMenuButtonPressed);
		level.SettingPanal = At (canvas, "SettingPanal");
		GameObject settings = At (level.SettingPanal, "SettingsPanal");
		// The returned sound toggle is not kept here.
		Settings (settings);
		Texts (settings, "Settings_Text", "Back/Text");
		OnClick (settings, "Back", level.SettingBackButtonPressed);

		level.InventoryPanal = At (canvas, "Inventory");
		Texts (level.InventoryPanal, "TopPanal/Text", "Cancal/Text", "Primary_Scroll View/Text", "Secondary_Scroll View/Text",
			"Secondary_Scroll View/Viewport/Content/Gun0/Equip_Text", "Info_panal/Text", "Info_panal/Text (1)");
		OnClick (level.InventoryPanal, "Cancal", level.CanalButtonPressed);
		// There are eight equip scripts: six guns, then two gears.
		Func<GameObject, dynamic>[] equips = { g => g.AddComponent<GunEquip1> (), g => g.AddComponent<GunEquip2> (), g => g.AddComponent<GunEquip3> (),
			g => g.AddComponent<GunEquip4> (), g => g.AddComponent<GunEquip5> (), g => g.AddComponent<GunEquip6> (),
			g => g.AddComponent<GearEquip1> (), g => g.AddComponent<GearEquip2> () };
		for (int i = 0; i < equips.Length; i++)
		{
			bool gun = i < gunNames.Length;
			// Gun slots use i + 1 and gear slots i - 5, so i = 6 gives Gear1 (Knife) and i = 7
			// gives Gear2 (Grenade); Health Pack has no slot.
			string path = gun ? "Primary_Scroll View/Viewport/Content/Gun" + (i + 1) : "Secondary_Scroll View/Viewport/Content/Gear" + (i - 5);
			GameObject slot = At (level.InventoryPanal, path);
			At<Text> (slot, "Gun_Name").text = gun ? gunNames[i] : gearNames[i - 6];
			dynamic equip = equips[i] (slot);
			equip.LockImage = At (slot, "Lock");
			equip.EquipedText = At<Text> (slot, "Equip_Text").gameObject;
			// Starting from InventoryPanal, the same path reaches the slot, so the button goes on
			// the slot object itself; the lambda captures this iteration's equip.
			equip.GunButton = OnClick (level.InventoryPanal, path, () => equip.ShowEquipedText ());
			Hide (equip.EquipedText);
		}

		level.LoseMenu = ResultMenu (canvas, "LoseMenu", level);
		level.OutOfTime = At<Text> (level.LoseMenu, "Out Of Time Text").gameObject;
		level.MoneyGainedTextLoseMenu = Value (level.LoseMenu, "ScoreText");
		level.EnimiesKilledLoseMenuText = Value (level.LoseMenu, "Enemies KilledText");
		level.HeadShotLoseMenuText = Value (level.LoseMenu, "HeadshotsText");
		level.LevelNameLoseMenuText = Value (level.LoseMenu, "LevelNameText");
		level.TimeLoseMenuText = Value (level.LoseMenu, "TimeText");
		level.WonMenu = ResultMenu (canvas, "WonMenu", level);
		Texts (level.WonMenu, "Next/Text");
		At (level.WonMenu, "2XCoins");
		OnClick (level.WonMenu, "Next", level.ContinueButtonPressed);
		level.MoneyGainedTextWonMenu = Value (level.WonMenu, "ScoreText");
		level.EnimiesKilledWonMenuText = Value (level.WonMenu, "Enemies KilledText");
		level.HeadShotWonMenuText = Value (level.WonMenu, "HeadshotsText");
		level.LevelNameWonMenuText = Value (level.WonMenu, "LevelNameText");
		level.TimeWonMenuText = Value (level.WonMenu, "TimeText");

		// This makes fifteen root objects, EnemySpawner1 to EnemySpawner15, each with one Enemy
		// worth 100, so a kill adds 100 to both playerMoney and playerMoneyGained.
		level.EnemySpawner = Enumerable.Range (1, 15).Select (i => new GameObject ("EnemySpawner" + i)).ToArray ();
		foreach (GameObject spawner in level.EnemySpawner)
			spawner.AddComponent<Enemy> ().moneyReward = 100;

		CameraControl view = new GameObject ("Main Camera").AddComponent<CameraControl> ();
		view.gameObject.AddComponent<Camera> ();
		view.playerObj = new GameObject ("Player");
		view.playerObj.AddComponent<FPSPlayer> ();
		view.weaponObj = At (view.gameObject, "Weapons");
		// The array index is not the weapon number: indexes 0 to 5 hold Weapon1 to Weapon6, and
		// index 6 holds Weapon10.
		view.weaponObj.AddComponent<PlayerWeapons> ().weaponOrder = new[] { 1, 2, 3, 4, 5, 6, 10 }.Select (number =>
		{
			GameObject weapon = At (view.weaponObj, "Weapon" + number);
			weapon.AddComponent<WeaponBehavior> ().weaponNumber = number;
			return weapon;
		}).ToArray ();

		// The canvas, HUD, fade images, camera and player stay active; every spawner, popup and
		// menu starts hidden.
		Hide (level.EnemySpawner);
		Hide (level.EnemyKilled_PopUp, level.HeadShotPopUP, level.PauseMenu, level.SettingPanal, level.InventoryPanal, level.LoseMenu,
			level.OutOfTime, level.WonMenu);
	}
}
