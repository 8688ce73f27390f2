/*
 * Runs one timed kill mission. On start it relabels the scene's UI, loads saved values, picks one
 * enemy spawner, a kill target and a time limit from the current MadLevel name, and fades an
 * overlay out. Each frame, Update counts the clock down from time and copies the kill, headshot,
 * money and time figures onto the HUD and both result menus. It then compares the kill count with
 * randomEnimes. A win records one to three stars and completion in MadLevelProfile, while a
 * timeout records nothing; in both cases a fade starts and a coroutine shows the matching menu a
 * second later and freezes the game through Time.timeScale. The public button handlers pause,
 * resume, open panels or leave the scene, and every handler that leaves a menu must put
 * Time.timeScale back to 1, since it is global and survives scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using MadLevelManager;

/// <summary>
/// Keeps per-scene mission state in instance fields and counters in static fields. Statics are
/// shared by every instance and keep their values across scene loads, so Start zeroes the ones that
/// must begin each mission at zero.
/// </summary>
public class LevelManager : MonoBehaviour
{
	
	public string UrlToShare;

	/// <summary>
	/// Inventory overlay: opening it freezes the game, and TranslateText relabels its children by
	/// path.
	/// </summary>
	public GameObject InventoryPanal;
	/// <summary>
	/// Seconds left on the mission clock. Every branch of the switch in Start overwrites any
	/// inspector value. Update subtracts Time.deltaTime each frame, so the clock stands still
	/// whenever Time.timeScale is 0.
	/// </summary>
	public float time;
	/// <summary>
	/// Toggled rather than set by both result coroutines; Start puts it back to false for each
	/// mission.
	/// </summary>
	public static bool paused;
	/// <summary>
	/// Kills so far in this mission. Start zeroes it, and Update compares it with randomEnimes to
	/// decide a win.
	/// </summary>
	public static int EnimesToKill;
	/// <summary>
	/// Headshot count shown on both result menus; zeroed in Start.
	/// </summary>
	public static int HeadShots;
	/// <summary>
	/// Amount appended to the kill popup's prefix each frame. Start does not reset it, so it keeps
	/// its last value from an earlier scene until something else writes it.
	/// </summary>
	public static int moneyGainedText;
	/// <summary>
	/// Kill target for this mission, chosen in Start. For a level name the switch does not list, it
	/// is a value from 4 to 9.
	/// </summary>
	int randomEnimes;

	/// <summary>
	/// Overlay faded from its current alpha to transparent over three seconds when the mission
	/// starts.
	/// </summary>
	public Image fadeOutImage;
	/// <summary>
	/// Overlay forced fully transparent in Start and faded to opaque over one second when the
	/// mission ends, so it covers the scene before a result menu appears.
	/// </summary>
	public Image fadeInImage;
	/// <summary>
	/// Object hidden by both result coroutines once the one-second fade has run, so it no longer
	/// covers the result menu.
	/// </summary>
	public GameObject FadeInImage;

	/// <summary>
	/// Shown only on a timeout, together with LoseMenu.
	/// </summary>
	public GameObject OutOfTime;

	/// <summary>
	/// HUD kill label, written in the form kills / target, for example "3 / 8".
	/// </summary>
	public Text EnimiesText;
	public Text TimeText;

	/// <summary>
	/// Lose and won labels come in matching pairs, and each pair gets the same text every frame, so
	/// whichever menu opens already holds the final figures.
	/// </summary>
	public Text EnimiesKilledLoseMenuText;
	public Text TimeLoseMenuText;
	public Text HeadShotLoseMenuText;
	public Text LevelNameLoseMenuText;
	public Text MoneyGainedTextLoseMenu;

	public Text EnimiesKilledWonMenuText;
	public Text TimeWonMenuText;
	public Text HeadShotWonMenuText;
	public Text LevelNameWonMenuText;
	public Text MoneyGainedTextWonMenu;

	public Text EnemyKilled_PopUpText;
	public GameObject EnemyKilled_PopUp;
	/// <summary>
	/// Static copies of inspector references, assigned in Start. They stay null until a
	/// LevelManager has started, and after a scene reload they refer to destroyed objects until the
	/// new Start runs.
	/// </summary>
	public static GameObject EnemyKilled_PopUp1;

	public GameObject HeadShotPopUP;
	public static GameObject HeadShotPopUP1;
	public static GameObject LoseMenu1;

	public GameObject LoseMenu;
	public GameObject WonMenu;
	public GameObject PauseMenu;
	public GameObject SettingPanal;
	/// <summary>
	/// Spawners indexed by difficulty tier. Start activates at most one, and the highest index used
	/// is 14, so the array needs at least 15 entries.
	/// </summary>
	public GameObject[] EnemySpawner;

	/// <summary>
	/// The order here matters. Labels are translated first, counters are reset before the first
	/// Update reads them, and the ending overlay starts invisible.
	/// </summary>
	void Start()
	{
		// Throws if any hard-coded child path is missing. Nothing after this line in Start then
		// runs, which leaves the static counters and the clock unset.
		TranslateText ();
		// Loads saved values before Update begins writing them back with SaveVariables every
		// frame.
		SavedVariables.Load ();
		LoseMenu1 = LoseMenu;
		EnemyKilled_PopUp1 = EnemyKilled_PopUp;
		HeadShotPopUP1 = HeadShotPopUP;
		// Resets the shared statics. Without this, a reloaded scene would start with the last
		// mission's kills and headshots and could win on its first frame, because EnimesToKill
		// would already reach the target.
		paused = false;
		EnimesToKill = 0;
		HeadShots = 0;
		FadeOut ();
		// CrossFadeAlpha animates the CanvasRenderer alpha, not the Image color, so this is the
		// value FadeIn later raises to 1.
		fadeInImage.canvasRenderer.SetAlpha (0.0f);

		// Level name from MadLevel. Each listed mission appears twice below, with and without a
		// space before the number, and both spellings get the same setup.
		string scene = MadLevel.currentLevelName;

		// Missions fall into 15 tiers. Each case activates one spawner and sets the kill target
		// and the seconds allowed. The target goes from 5 to 20 and the time from 120 to 320, and
		// neither ever falls as the tier rises. For example, "Mission24" and "Mission 24" both
		// activate EnemySpawner[3] with 8 kills in 165 seconds.
		switch (scene)
		{
		// Tier 0 lists only the first mission, with 5 kills in 120 seconds.
		case "Mission1":
			EnemySpawner[0].gameObject.SetActive(true);
			randomEnimes = 5;
			time = 120f;
			break;
		case "Mission 1":
			EnemySpawner[0].gameObject.SetActive(true);
			randomEnimes = 5;
			time = 120f;
			break;

		case "Mission2":
			EnemySpawner[1].gameObject.SetActive(true);
			randomEnimes = 6;
			time = 150f;
			break;
		case "Mission 2":
			EnemySpawner[1].gameObject.SetActive(true);
			randomEnimes = 6;
			time = 150f;
			break;
		case "Mission16":
			EnemySpawner[1].gameObject.SetActive(true);
			randomEnimes = 6;
			time = 150f;
			break;
		case "Mission 16":
			EnemySpawner[1].gameObject.SetActive(true);
			randomEnimes = 6;
			time = 150f;
			break;
		case "Mission41":
			EnemySpawner[1].gameObject.SetActive(true);
			randomEnimes = 6;
			time = 150f;
			break;
		case "Mission 41":
			EnemySpawner[1].gameObject.SetActive(true);
			randomEnimes = 6;
			time = 150f;
			break;

		case "Mission17":
			EnemySpawner[2].gameObject.SetActive(true);
			randomEnimes = 7;
			time = 150f;
			break;
		case "Mission 17":
			EnemySpawner[2].gameObject.SetActive(true);
			randomEnimes = 7;
			time = 150f;
			break;
		case "Mission3":
			EnemySpawner[2].gameObject.SetActive(true);
			randomEnimes = 7;
			time = 150f;
			break;
		case "Mission 3":
			EnemySpawner[2].gameObject.SetActive(true);
			randomEnimes = 7;
			time = 150f;
			break;
		case "Mission22":
			EnemySpawner[2].gameObject.SetActive(true);
			randomEnimes = 7;
			time = 150f;
			break;
		case "Mission 22":
			EnemySpawner[2].gameObject.SetActive(true);
			randomEnimes = 7;
			time = 150f;
			break;
		case "Mission50":
			EnemySpawner[2].gameObject.SetActive(true);
			randomEnimes = 7;
			time = 150f;
			break;
		case "Mission 50":
			EnemySpawner[2].gameObject.SetActive(true);
			randomEnimes = 7;
			time = 150f;
			break;
		case "Mission69":
			EnemySpawner[2].gameObject.SetActive(true);
			randomEnimes = 7;
			time = 150f;
			break;
		case "Mission 69":
			EnemySpawner[2].gameObject.SetActive(true);
			randomEnimes = 7;
			time = 150f;
			break;

		case "Mission4":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission 4":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission24":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission 24":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission34":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission 34":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission49":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission 49":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission59":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission 59":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission73":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission 73":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission84":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission 84":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission97":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;
		case "Mission 97":
			EnemySpawner[3].gameObject.SetActive(true);
			randomEnimes = 8;
			time = 165f;
			break;

		case "Mission5":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission 5":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission19":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission 19":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission23":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission 23":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission42":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission 42":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission51":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission 51":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission68":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission 68":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission80":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission 80":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission94":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;
		case "Mission 94":
			EnemySpawner[4].gameObject.SetActive(true);
			randomEnimes = 10;
			time = 190f;
			break;

		case "Mission6":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission 6":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission25":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission 25":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission33":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission 33":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission48":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission 48":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission58":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission 58":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission76":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission 76":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission62":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission 62":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission85":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission 85":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission92":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;
		case "Mission 92":
			EnemySpawner[5].gameObject.SetActive(true);
			randomEnimes = 11;
			time = 210f;
			break;

		case "Mission7":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission 7":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission20":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission 20":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission26":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission 26":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission44":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission 44":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission55":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission 55":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission70":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission 70":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission83":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission 83":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission96":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;
		case "Mission 96":
			EnemySpawner[6].gameObject.SetActive(true);
			randomEnimes = 12;
			time = 220f;
			break;

		case "Mission8":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission 8":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission30":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission 30":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission35":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission 35":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission39":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission 39":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission52":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission 52":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission67":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission 67":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission79":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission 79":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission93":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;
		case "Mission 93":
			EnemySpawner[7].gameObject.SetActive(true);
			randomEnimes = 13;
			time = 230f;
			break;

		case "Mission9":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission 9":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission21":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission 21":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission27":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission 27":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission31":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission 31":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission53":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission 53":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission61":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission 61":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission74":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission 74":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission91":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission 91":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission88":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;
		case "Mission 88":
			EnemySpawner[8].gameObject.SetActive(true);
			randomEnimes = 14;
			time = 250f;
			break;

		case "Mission10":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission 10":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission37":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission 37":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission29":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission 29":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission36":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission 36":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission46":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission 46":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission60":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission 60":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission77":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission 77":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission86":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;
		case "Mission 86":
			EnemySpawner[9].gameObject.SetActive(true);
			randomEnimes = 15;
			time = 260f;
			break;

		case "Mission11":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission 11":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission28":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission 28":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission54":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission 54":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission63":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission 63":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission71":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission 71":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission82":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission 82":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission90":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission 90":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission99":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;
		case "Mission 99":
			EnemySpawner[10].gameObject.SetActive(true);
			randomEnimes = 16;
			time = 270f;
			break;

		case "Mission12":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission 12":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission32":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission 32":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission45":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission 45":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission56":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission 56":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission66":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission 66":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission75":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission 75":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission89":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission 89":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission98":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;
		case "Mission 98":
			EnemySpawner[11].gameObject.SetActive(true);
			randomEnimes = 17;
			time = 270f;
			break;

		case "Mission13":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission 13":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission18":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission 18":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission40":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission 40":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission47":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission 47":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission64":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission 64":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission78":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission 78":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission87":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission 87":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission95":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;
		case "Mission 95":
			EnemySpawner[12].gameObject.SetActive(true);
			randomEnimes = 18;
			time = 300f;
			break;

		case "Mission14":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission 14":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission38":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission 38":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission43":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission 43":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission57":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission 57":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission65":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission 65":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission72":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission 72":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission81":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission 81":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission100":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;
		case "Mission 100":
			EnemySpawner[13].gameObject.SetActive(true);
			randomEnimes = 19;
			time = 310f;
			break;

		// Tier 14 holds only Mission15. EnemySpawner must have at least 15 entries, or this index
		// throws and Start stops before the clock is set.
		case "Mission15":
			EnemySpawner[14].gameObject.SetActive(true);
			randomEnimes = 20;
			time = 320f;
			break;
		case "Mission 15":
			EnemySpawner[14].gameObject.SetActive(true);
			randomEnimes = 20;
			time = 320f;
			break;

		// Unlisted names activate no spawner. With int arguments, Random.Range excludes the upper
		// bound, so the target is 4 to 9 with a 150-second clock.
		default:
			randomEnimes = Random.Range (4, 10);
			time = 150f;
			break;
		}

	}

	/// <summary>
	/// Fades from the image's current CanvasRenderer alpha to 0 over three seconds. The last
	/// argument is false, so the fade follows scaled time and stops while Time.timeScale is 0.
	/// </summary>
	void FadeOut()
	{
		fadeOutImage.CrossFadeAlpha (0.0f, 3.0f, false);
	}

	/// <summary>
	/// Runs every frame until the mission is won or lost. It refreshes the HUD and both result
	/// menus, counts the clock down, then checks for a win or a timeout.
	/// </summary>
	void Update()
	{
		// The integer cast drops the fraction before dividing. For example, time 125.4 gives
		// minutes "2" and seconds "5" (125 % 60 = 5), and 119.7 gives "1" and "59".
		string minutes = ((int)time / 60).ToString();
		string seconds = ((int)time % 60).ToString ();

		// Refreshed every frame, so the popup shows the latest moneyGainedText whenever it is made
		// visible.
		EnemyKilled_PopUpText.text = "击杀 +" + moneyGainedText;
		// playerMoneyGained is shown as it stands; the buttons that leave the scene set it back to
		// 0.
		MoneyGainedTextLoseMenu.text = "" + Variables.playerMoneyGained;
		MoneyGainedTextWonMenu.text = "" + Variables.playerMoneyGained;
		// Saves the variables every frame, including the money total that the leave buttons later
		// reset and save again.
		SavedVariables.SaveVariables ();

		EnimiesKilledLoseMenuText.text = "" + EnimesToKill;
		EnimiesKilledWonMenuText.text = "" + EnimesToKill;
		TimeLoseMenuText.text = "" + minutes + ":" + seconds;
		TimeWonMenuText.text = "" + minutes + ":" + seconds;
		HeadShotLoseMenuText.text = "" + HeadShots;
		HeadShotWonMenuText.text = "" + HeadShots;
		// Replace swaps every occurrence of "Mission". For example, "Mission 12" keeps its space
		// and number after the new prefix.
		LevelNameLoseMenuText.text = "" + MadLevel.currentLevelName.Replace("Mission", "关卡");
		LevelNameWonMenuText.text = "" + MadLevel.currentLevelName.Replace("Mission", "关卡");

		// Shows kills against target. For example, 6 kills toward a target of 8 read "6 / 8", and
		// the win branch fires once the left number reaches the right one.
		EnimiesText.text = EnimesToKill + " / " + randomEnimes;
		TimeText.text = minutes + ":" + seconds;

		// The clock drops after the labels are written, so the HUD shows the time left at the
		// start of this frame. Time.deltaTime is 0 while Time.timeScale is 0, which is how pausing
		// freezes the clock.
		time = time - Time.deltaTime;

		// A frame that brings time to exactly 0 still counts as in time. The lose branch runs on a
		// later frame, once time goes negative, unless the target is met first.
		if (time >= 0f)
		{
			// The win is checked only while time is left, and kills beyond the target still count
			// as a win.
			if (EnimesToKill >= randomEnimes)
			{
				// Stars depend on seconds left: 80 or more gives three, 40 up to 80 gives two, and
				// under 40 gives one. For example, finishing with 95.2 s left sets star_1 to
				// star_3, 55 s sets star_1 and star_2, and 12 s sets star_1 only.
				if (time >= 80f)
				{
					// This code only ever writes true to a star, and every winning tier also marks
					// the level completed.
					MadLevelProfile.SetLevelBoolean (MadLevel.currentLevelName, "star_1", true);
					MadLevelProfile.SetLevelBoolean (MadLevel.currentLevelName, "star_2", true);
					MadLevelProfile.SetLevelBoolean (MadLevel.currentLevelName, "star_3", true);
					MadLevelProfile.SetCompleted (MadLevel.currentLevelName, true);
				}
				else if (time >= 40f)
				{
					MadLevelProfile.SetLevelBoolean (MadLevel.currentLevelName, "star_1", true);
					MadLevelProfile.SetLevelBoolean (MadLevel.currentLevelName, "star_2", true);
					MadLevelProfile.SetCompleted (MadLevel.currentLevelName, true);
				}
				else if (time >= 0f)
				{
					// Reached whenever the two earlier tests fail, because the outer check already
					// holds time at 0 or above.
					MadLevelProfile.SetLevelBoolean (MadLevel.currentLevelName, "star_1", true);
					MadLevelProfile.SetCompleted (MadLevel.currentLevelName, true);
				}

				// FadeIn takes one second, the same as the coroutine's wait, so the menu appears
				// once the overlay is opaque.
				FadeIn ();
				// This coroutine keeps running after enabled is set to false below, because
				// disabling a MonoBehaviour stops its Update calls but not its coroutines.
				StartCoroutine (Co_waitToShowWonMenu ());
				// The result is shown once: the clock and the menus' labels stop at this frame.
				enabled = false;
			}
		}
		else if (time <= 0f)
		{
			// Only a timeout leads here. No MadLevelProfile value is written, so the level's
			// completion and stars stay as they were.
			FadeIn ();
			StartCoroutine (Co_waitToShowLoseMenu ());
			enabled = false;
		}
	}

	/// <summary>
	/// Shows the won menu after one second of scaled time. The wait can finish only while
	/// Time.timeScale is above 0.
	/// </summary>
	private IEnumerator Co_waitToShowWonMenu()
	{
		yield return new WaitForSeconds (1);

		FadeInImage.gameObject.SetActive(false);
		WonMenu.gameObject.SetActive (true);
		UnityAdManager.showUnityVideoAd ();
		// Start leaves paused false, so the usual single toggle makes it true and freezes the game
		// behind the menu. The menu buttons that leave the scene put Time.timeScale back to 1.
		paused = !paused;
		if (paused == true)
		{
			Time.timeScale = 0;
		}
	}

	/// <summary>
	/// Same sequence as the won coroutine, but for a timeout.
	/// </summary>
	private IEnumerator Co_waitToShowLoseMenu()
	{
		yield return new WaitForSeconds (1);

		FadeInImage.gameObject.SetActive(false);
		// The timeout notice is shown alongside the lose menu; it is a separate object from the
		// "Out Of Time Text" child that TranslateText relabels.
		OutOfTime.gameObject.SetActive (true);
		LoseMenu.gameObject.SetActive (true);
		UnityAdManager.showUnityVideoAd ();
		paused = !paused;
		if (paused == true)
		{
			Time.timeScale = 0;
		}
	}

	/// <summary>
	/// Raises the overlay from the 0 alpha set in Start to opaque over one second of scaled time.
	/// </summary>
	void FadeIn()
	{
		fadeInImage.CrossFadeAlpha (1.0f, 1.0f, false);
	}

	/// <summary>
	/// Returns to the level menu. Time.timeScale is global and survives scene loads, so it must be
	/// reset here or the next scene would start frozen. The money gained in this mission is cleared
	/// and saved.
	/// </summary>
	public void menuButtonPressed()
	{
		MadLevel.LoadLevelByName ("LevelMenu");
		Variables.playerMoneyGained = 0;
		SavedVariables.SaveVariables ();
		Time.timeScale = 1;
	}

	/// <summary>
	/// Same clean-up as menuButtonPressed, but loads the next level in the MadLevel order
	/// asynchronously.
	/// </summary>
	public void ContinueButtonPressed()
	{
		MadLevel.LoadNextAsync ();
		Variables.playerMoneyGained = 0;
		SavedVariables.SaveVariables ();
		Time.timeScale = 1;
	}

	/// <summary>
	/// SceneManager.LoadScene completes on a later frame, so the lines after it still run before
	/// the reload.
	/// </summary>
	public void RetryButtonPressed()
	{
		SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
		Variables.playerMoneyGained = 0;
		SavedVariables.SaveVariables ();
		Time.timeScale = 1;
	}

	/// <summary>
	/// Freezes the game through Time.timeScale alone and leaves paused untouched.
	/// </summary>
	public void InventoryButtonPressed()
	{
		InventoryPanal.gameObject.SetActive(true);
		Time.timeScale = 0;
	}

	/// <summary>
	/// Time.timeScale is set to 1 right after the coroutine starts. The coroutine's 0.1 s
	/// WaitForSeconds uses scaled time and could never finish at scale 0.
	/// </summary>
	public void CanalButtonPressed()
	{
		StartCoroutine(Co_CanalButtonPressed());
		Time.timeScale = 1;
	}

	private IEnumerator Co_CanalButtonPressed()
	{
		// The panel hides only after this wait, which elapses because CanalButtonPressed has
		// already restored Time.timeScale to 1.
		yield return new WaitForSeconds(0.1f);
		InventoryPanal.gameObject.SetActive (false);
	}

	/// <summary>
	/// Freezes the game behind the pause menu; paused keeps whatever value it had.
	/// </summary>
	public void PauseButtonClicked()
	{
		PauseMenu.gameObject.SetActive (true);
		Time.timeScale = 0;
	}

	/// <summary>
	/// Uses the same pattern as CanalButtonPressed: the scale returns to 1 first, so the short wait
	/// before hiding the menu can elapse.
	/// </summary>
	public void ResumeButtonPressed()
	{
		StartCoroutine(Co_ResumeButtonPressed());
		Time.timeScale = 1;
	}

	private IEnumerator Co_ResumeButtonPressed()
	{
		yield return new WaitForSeconds(0.1f);
		PauseMenu.gameObject.SetActive (false);
	}

	/// <summary>
	/// StartCoroutine runs the coroutine up to its first yield. The money reset and Time.timeScale
	/// 1 then follow in the same frame, which lets the 0.1 s wait elapse before the reload.
	/// </summary>
	public void RestartButtonPressed()
	{
		StartCoroutine(Co_RestartButtonPressed());
		Variables.playerMoneyGained = 0;
		SavedVariables.SaveVariables ();
		Time.timeScale = 1;
	}

	private IEnumerator Co_RestartButtonPressed()
	{
		yield return new WaitForSeconds (0.1f);
		SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
	}

	public void SettingButtonPressed()
	{
		StartCoroutine (Co_SettingButtonPressed());
	}

	/// <summary>
	/// While the pause menu is up, the game sits at Time.timeScale 0, so the scale is lifted to 1
	/// for the 0.1 s scaled wait and dropped back to 0 afterwards. The game runs unpaused for that
	/// tenth of a second before the settings panel replaces the pause menu.
	/// </summary>
	private IEnumerator Co_SettingButtonPressed()
	{
		Time.timeScale = 1;
		yield return new WaitForSeconds (0.1f);
		Time.timeScale = 0;
		SettingPanal.gameObject.SetActive (true);
		PauseMenu.gameObject.SetActive (false);
	}

	public void SettingBackButtonPressed()
	{
		StartCoroutine (Co_SettingBackButtonPressed ());
	}

	/// <summary>
	/// Mirror of Co_SettingButtonPressed: the scale is lifted briefly so the wait can finish, then
	/// the pause menu comes back with the game frozen again.
	/// </summary>
	private IEnumerator Co_SettingBackButtonPressed()
	{
		Time.timeScale = 1;
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 0;
		SettingPanal.gameObject.SetActive (false);
		PauseMenu.gameObject.SetActive (true);
	}

	/// <summary>
	/// Same pattern as RestartButtonPressed: the money reset and the scale restore happen at once,
	/// and the scene change waits 0.1 s of now-running time.
	/// </summary>
	public void MainMenuButtonPressed()
	{
		StartCoroutine (Co_MainMenuButtonPressed());
		Variables.playerMoneyGained = 0;
		SavedVariables.SaveVariables ();
		Time.timeScale = 1;
	}

	private IEnumerator Co_MainMenuButtonPressed()
	{
		yield return new WaitForSeconds (0.1f);
		MadLevel.LoadLevelByName ("MainMenu");
	}

	public void RequestRating()
	{
		
	}

	public void ShareURL()
	{

	}

	/// <summary>
	/// Replaces label text with fixed Chinese strings. It also hides the share, rate and free-coin
	/// buttons on both result menus and the double-coin button on the won menu. Transform.Find
	/// paths are relative and return null when a child is missing, and calling GetComponent on null
	/// throws, so every path must match the scene hierarchy exactly, including spaces and "(1)"
	/// suffixes.
	/// </summary>
	void TranslateText()
	{
		HeadShotPopUP.transform.GetComponent<Text> ().text = "爆头";

		// Reaches the inventory button through TimeText's grandparent, so it depends on TimeText
		// staying two levels below the object that holds Inventory_Button.
		TimeText.transform.parent.parent.Find ("Inventory_Button/Button/Text").GetComponent<Text> ().text = "仓库";

		SettingPanal.transform.Find ("SettingsPanal/Sound").GetComponent<Text> ().text = "音效";
		SettingPanal.transform.Find ("SettingsPanal/Sound/Text (1)").GetComponent<Text> ().text = "游戏音效";
		SettingPanal.transform.Find ("SettingsPanal/Controls/Move_Text").GetComponent<Text> ().text = "移动";
		SettingPanal.transform.Find ("SettingsPanal/Controls/Aim_Text").GetComponent<Text> ().text = "瞄准";
		SettingPanal.transform.Find ("SettingsPanal/Controls/Text").GetComponent<Text> ().text = "控制";
		SettingPanal.transform.Find ("SettingsPanal/Sensitivity/Text").GetComponent<Text> ().text = "灵敏度";
		SettingPanal.transform.Find ("SettingsPanal/Smoothness/Text").GetComponent<Text> ().text = "流畅度";
		SettingPanal.transform.Find ("SettingsPanal/QualityDropdown/Text").GetComponent<Text> ().text = "画质";
		SettingPanal.transform.Find ("SettingsPanal/FrameRateDropdown/Text (1)").GetComponent<Text> ().text = "帧率";
		SettingPanal.transform.Find ("SettingsPanal/Settings_Text").GetComponent<Text> ().text = "设置";
		SettingPanal.transform.Find ("SettingsPanal/Back/Text").GetComponent<Text> ().text = "返回";

		InventoryPanal.transform.Find ("TopPanal/Text").GetComponent<Text> ().text = "仓库";
		InventoryPanal.transform.Find ("Cancal/Text").GetComponent<Text> ().text = "返回";
		InventoryPanal.transform.Find ("Primary_Scroll View/Viewport/Content/Gun1/Equip_Text").GetComponent<Text> ().text = "已装备!";
		InventoryPanal.transform.Find ("Primary_Scroll View/Viewport/Content/Gun2/Equip_Text").GetComponent<Text> ().text = "已装备!";
		InventoryPanal.transform.Find ("Primary_Scroll View/Viewport/Content/Gun3/Equip_Text").GetComponent<Text> ().text = "已装备!";
		InventoryPanal.transform.Find ("Primary_Scroll View/Viewport/Content/Gun4/Gun_Name").GetComponent<Text> ().text = "霰弹枪";
		InventoryPanal.transform.Find ("Primary_Scroll View/Viewport/Content/Gun4/Equip_Text").GetComponent<Text> ().text = "已装备!";
		InventoryPanal.transform.Find ("Primary_Scroll View/Viewport/Content/Gun5/Gun_Name").GetComponent<Text>().text = "狙击枪";
		InventoryPanal.transform.Find ("Primary_Scroll View/Viewport/Content/Gun5/Equip_Text").GetComponent<Text> ().text = "已装备!";
		InventoryPanal.transform.Find ("Primary_Scroll View/Text").GetComponent<Text> ().text = "武器";
		InventoryPanal.transform.Find ("Secondary_Scroll View/Viewport/Content/Gear1/Gun_Name").GetComponent<Text> ().text = "匕首";
		InventoryPanal.transform.Find ("Secondary_Scroll View/Viewport/Content/Gear1/Equip_Text").GetComponent<Text> ().text = "已装备!";
		InventoryPanal.transform.Find ("Secondary_Scroll View/Viewport/Content/Gun0/Equip_Text").GetComponent<Text> ().text = "已装备!";
		InventoryPanal.transform.Find ("Secondary_Scroll View/Text").GetComponent<Text> ().text = "辅助装备";
		InventoryPanal.transform.Find ("Info_panal/Text").GetComponent<Text> ().text = "提示";
		InventoryPanal.transform.Find ("Info_panal/Text (1)").GetComponent<Text> ().text = "点击任意物品可装备此物品";

		PauseMenu.transform.Find ("Pause_Text").GetComponent<Text> ().text = "暂停";
		PauseMenu.transform.Find ("Resume/Text").GetComponent<Text> ().text = "继续";
		PauseMenu.transform.Find ("Restart/Text").GetComponent<Text> ().text = "重新开始";
		PauseMenu.transform.Find ("Setting/Text").GetComponent<Text> ().text = "设置";
		PauseMenu.transform.Find ("MainMenu/Text").GetComponent<Text> ().text = "主菜单";

		// Both result menus are expected to share child names, so the lose and won blocks below
		// use the same paths for their common labels.
		LoseMenu.transform.Find ("Mission Failed Text").GetComponent<Text> ().text = "任务失败";
		LoseMenu.transform.Find ("ScoreText").GetComponent<Text> ().text = "总得分:";
		LoseMenu.transform.Find ("Enemies KilledText").GetComponent<Text> ().text = "杀敌数:";
		LoseMenu.transform.Find ("HeadshotsText").GetComponent<Text> ().text = "爆头数:";
		LoseMenu.transform.Find ("LevelNameText").GetComponent<Text> ().text = "关卡:";
		LoseMenu.transform.Find ("TimeText").GetComponent<Text> ().text = "耗时:";
		LoseMenu.transform.Find ("Retry/Text").GetComponent<Text> ().text = "重试";
		LoseMenu.transform.Find ("Menu/Text").GetComponent<Text> ().text = "主菜单";
		LoseMenu.transform.Find ("Share").gameObject.SetActive (false);
		LoseMenu.transform.Find ("Rate").gameObject.SetActive (false);
		LoseMenu.transform.Find ("FreeCoins").gameObject.SetActive (false);
		// This is LoseMenu's own child label; the lose coroutine separately activates the
		// OutOfTime field.
		LoseMenu.transform.Find ("Out Of Time Text").GetComponent<Text> ().text = "未按时完成任务!";

		// The won menu uses the child name "Mission Failed Text" for its heading, so the same path
		// serves both menus.
		WonMenu.transform.Find ("Mission Failed Text").GetComponent<Text> ().text = "任务完成";
		WonMenu.transform.Find ("ScoreText").GetComponent<Text> ().text = "总得分:";
		WonMenu.transform.Find ("Enemies KilledText").GetComponent<Text> ().text = "杀敌数:";
		WonMenu.transform.Find ("HeadshotsText").GetComponent<Text> ().text = "爆头数:";
		WonMenu.transform.Find ("LevelNameText").GetComponent<Text> ().text = "关卡:";
		WonMenu.transform.Find ("TimeText").GetComponent<Text> ().text = "耗时:";
		WonMenu.transform.Find ("Retry/Text").GetComponent<Text> ().text = "重试";
		WonMenu.transform.Find ("Menu/Text").GetComponent<Text> ().text = "主菜单";
		// Only the won menu has a Next button, which ContinueButtonPressed serves.
		WonMenu.transform.Find ("Next/Text").GetComponent<Text> ().text = "继续";
		WonMenu.transform.Find ("Share").gameObject.SetActive (false);
		WonMenu.transform.Find ("Rate").gameObject.SetActive (false);
		WonMenu.transform.Find ("FreeCoins").gameObject.SetActive (false);
		WonMenu.transform.Find ("2XCoins").gameObject.SetActive (false);
	}
}
