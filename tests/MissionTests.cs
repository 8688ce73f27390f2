/*
 * Drives whole missions through the text command runner inherited from PlayTest, then checks the
 * shown HUD, menus, saved PlayerPrefs keys and Time.timeScale. Each test starts from a scene load
 * or menu clicks and reads the results through Text, Shown and Interactable. Later steps in a test
 * build on the state left by earlier ones: the scene, saved stars, money and pause state. The
 * tests pin down the spawner picked per mission, the countdown, kill rewards, win and lose flow,
 * pausing, the inventory and consumables.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MissionTests : PlayTest
{
	/// <summary>
	/// Looked up again on every access, so after a scene change it returns the LevelManager of the
	/// new scene.
	/// </summary>
	static LevelManager Level { get { return Commands.Find<LevelManager> ("LevelManager"); } }

	/// <summary>
	/// Regex.Escape makes the pattern match literally, so this counts non-overlapping copies of the
	/// exact text in a command log.
	/// </summary>
	static int Count (string text, string pattern)
	{
		return Regex.Matches (text, Regex.Escape (pattern)).Count;
	}

	[Fact]
	public void AMissionStartsWithItsSpawnerTargetAndClock ()
	{
		Do ("load Mission 7", "show");
		Assert.True (Shown ("EnemySpawner7"));
		Assert.False (Shown ("EnemySpawner6") || Shown ("EnemySpawner8"));
		// Mission 7 needs 12 kills and starts at 3:40, and only its own spawner is active.
		Assert.Equal (("0 / 12", "3:40", "仓库"), (Text ("HUD/Enemies/Text"), Text ("HUD/Time/Text"), Text ("Inventory_Button/Button/Text")));
		Assert.Equal ("关卡 7", Level.LevelNameWonMenuText.text);
		// 220 seconds minus 10.5 leaves 209.5, shown as 3:29, so the clock shows whole seconds
		// rounded down.
		Do ("wait 10.5");
		Assert.Equal ("3:29", Text ("HUD/Time/Text"));
	}

	[Fact]
	public void SpacedAndUnspacedMissionNamesAgree ()
	{
		// Registers the unspaced scene name with the same builder, so a name without the space
		// must pick the same spawner, kill target and clock, while the label keeps the scene's own
		// spacing.
		SceneManager.Register ("Mission7", Scenes.BuildMission);
		Do ("load Mission7", "show");
		Assert.True (Shown ("EnemySpawner7"));
		Assert.Equal (("0 / 12", "3:40"), (Text ("HUD/Enemies/Text"), Text ("HUD/Time/Text")));
		Assert.Equal ("关卡7", Level.LevelNameWonMenuText.text);
	}

	[Fact]
	public void ANameOutsideTheTableTurnsOnNoSpawner ()
	{
		// A level reached from the map that has no mission entry starts with no enemies, a 2:30
		// clock and a target that is only bounded here.
		Do ("click Map", "click Level1", "show");
		Assert.Empty (Object.FindObjectsOfType<Enemy> ());
		Assert.Equal ("2:30", Text ("HUD/Time/Text"));
		Assert.Matches ("^0 / [4-9]$", Text ("HUD/Enemies/Text"));
	}

	[Fact]
	public void WinningShowsTheWinMenuSavesStarsAndContinueRunsTheNextMission ()
	{
		// Four body kills and one head kill end Mission 1, and the win menu appears only after the
		// one-second wait.
		string played = Do ("load Mission 1", "kill", "kill", "kill", "kill head", "kill", "wait 1.1", "show");
		Assert.True (Shown ("WonMenu"));
		Assert.False (Shown ("FadeIn"));
		// The score is 5 kills times 100, and the time value is what was left on the clock at the
		// win.
		Assert.Equal (("5", "1", "500", "1:59"), (Text ("WonMenu/Enemies KilledText/Value"), Text ("WonMenu/HeadshotsText/Value"),
			Text ("WonMenu/ScoreText/Value"), Text ("WonMenu/TimeText/Value")));
		Assert.Equal (1, Count (played, "UnityAdManager: video ad shown"));
		Assert.Equal ((1, 1, 1, 1), (PlayerPrefs.GetInt ("Mission 1_star_1"), PlayerPrefs.GetInt ("Mission 1_star_2"),
			PlayerPrefs.GetInt ("Mission 1_star_3"), PlayerPrefs.GetInt ("Mission 1_completed")));
		// The win freezes the game until a button is clicked.
		Assert.Equal (0f, Time.timeScale);

		// Continue loads the next mission and clears the money gained, so rewards count per
		// mission.
		Do ("click Next", "wait 2");
		Assert.Equal ("Mission 2", SceneManager.GetActiveScene ().name);
		Assert.Equal ("2:28", Text ("HUD/Time/Text"));
		Assert.Equal (0, PlayerPrefs.GetInt ("playerMoneyGained"));

		// Paused right at the win: the result is still shown once.
		played = Do ("kill", "kill", "kill", "kill", "kill", "kill", "click Pause", "wait 0.5", "click Resume", "wait 1.5");
		Assert.True (Shown ("WonMenu"));
		Assert.Equal (1, Count (played, "UnityAdManager: video ad shown"));
	}

	[Fact]
	public void StarsFollowTheSecondsLeft ()
	{
		// After 50 of Mission 1's seconds pass, the win saves only the first two stars.
		Do ("load Mission 1", "wait 50", "kill", "kill", "kill", "kill", "kill", "wait 1.1");
		Assert.Equal ((1, 1, 0), (PlayerPrefs.GetInt ("Mission 1_star_1"), PlayerPrefs.GetInt ("Mission 1_star_2"), PlayerPrefs.GetInt ("Mission 1_star_3")));

		// After 120 of Mission 2's seconds, only the first star is saved, yet the mission still
		// counts as completed.
		Do ("click Next", "wait 120", "kill", "kill", "kill", "kill", "kill", "kill", "wait 1.1");
		Assert.Equal ((1, 0, 1), (PlayerPrefs.GetInt ("Mission 2_star_1"), PlayerPrefs.GetInt ("Mission 2_star_2"), PlayerPrefs.GetInt ("Mission 2_completed")));
	}

	[Fact]
	public void RunningOutOfTimeShowsTheLoseMenuAndRetryAndMenuLeaveUnfrozen ()
	{
		// Waiting past the 2-minute clock ends the mission, and the lose menu reports 0:0 left.
		string played = Do ("load Mission 1", "wait 121.5", "show");
		Assert.True (Shown ("LoseMenu/Out Of Time Text"));
		Assert.Equal ("未按时完成任务!", Text ("Out Of Time Text"));
		Assert.Equal ("0:0", Text ("LoseMenu/TimeText/Value"));
		Assert.Equal (1, Count (played, "UnityAdManager: video ad shown"));
		Assert.Equal (0f, Time.timeScale);

		// Retry reloads the same mission with a fresh clock and unfreezes the game.
		Do ("click Retry", "wait 1");
		Assert.Equal ("Mission 1", SceneManager.GetActiveScene ().name);
		Assert.Equal ("1:59", Text ("HUD/Time/Text"));

		// Leaving through the win menu goes to the level menu with time running again and the
		// world panel closed.
		Do ("kill", "kill", "kill", "kill", "kill", "wait 1.1", "click WonMenu/Menu", "wait 1");
		Assert.Equal ("LevelMenu", SceneManager.GetActiveScene ().name);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Shown ("World1Panal"));
	}

	[Fact]
	public void ThePlayersDeathShowsTheLoseMenu ()
	{
		// 60 damage is not fatal; the next 40 brings the total to 100, which ends the mission
		// through the lose menu without the out-of-time text.
		Do ("load Mission 1", "hurt 60", "show");
		Assert.False (Shown ("LoseMenu"));
		Do ("hurt 40", "show");
		Assert.True (Shown ("LoseMenu"));
		Assert.False (Shown ("Out Of Time Text"));
	}

	[Fact]
	public void AKillCountsPaysAndPopsUpItsReward ()
	{
		Do ("load Mission 1", "show", "kill", "show");
		Assert.Equal (("1 / 5", "击杀 +100"), (Text ("HUD/Enemies/Text"), Text ("KillPopup/Text")));
		// Money starts at 10000, so one kill at 100 gives 10100, and the gained total tracks it.
		Assert.Equal ((10100, 100), (Variables.playerMoney, Variables.playerMoneyGained));
		Assert.False (Shown ("HeadShotPopup"));
		Do ("wait 1");
		// The popup rises after a second and is gone by five and a half seconds.
		Assert.True (Commands.Find<Transform> ("KillPopup").position.y > 80f);
		Do ("wait 4.5");
		Assert.False (Shown ("KillPopup"));

		Do ("kill head", "show");
		// A head kill adds to both the kill count and the headshot count and shows both popups.
		Assert.Equal ((2, 1), (LevelManager.EnimesToKill, LevelManager.HeadShots));
		Assert.True (Shown ("KillPopup") && Shown ("HeadShotPopup"));
		Assert.Equal ("爆头", Text ("HeadShotPopup"));
	}

	[Fact]
	public void PauseFreezesAndItsButtonsResumeSwapSettingsRestartAndLeave ()
	{
		Do ("load Mission 1", "show", "click Pause");
		Assert.Equal (0f, Time.timeScale);
		Do ("click Resume", "wait 0.2");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Shown ("PauseMenu"));

		// Settings replaces the pause menu but keeps the game frozen; Back brings the pause menu
		// back.
		Do ("click Pause", "click Setting", "wait 0.2");
		Assert.True (Shown ("SettingsPanal"));
		Assert.False (Shown ("PauseMenu"));
		Assert.Equal ((0f, "设置"), (Time.timeScale, Text ("Settings_Text")));
		Do ("click SettingsPanal/Back", "wait 0.2");
		Assert.True (Shown ("PauseMenu"));
		Assert.False (Shown ("SettingPanal"));
		Assert.Equal (0f, Time.timeScale);

		// Restart reloads the mission, undoes the kill and the money gained, and unfreezes the
		// game.
		Do ("kill", "click Restart", "wait 0.2", "show");
		Assert.Equal ((1f, "0 / 5", 0), (Time.timeScale, Text ("HUD/Enemies/Text"), PlayerPrefs.GetInt ("playerMoneyGained")));
		Do ("click Pause", "click PauseMenu/MainMenu", "wait 0.2");
		Assert.Equal (("MainMenu", 1f), (SceneManager.GetActiveScene ().name, Time.timeScale));
	}

	[Fact]
	public void TheInventoryUnlocksWhatWasBought ()
	{
		// Gun3 is bought in the shop first, so the inventory shows it unlocked while unbought
		// items stay locked.
		Do ("click Play", "click Gun3/Buy", "load Mission 1", "show", "click Inventory_Button/Button", "show");
		Assert.Equal (0f, Time.timeScale);
		Assert.True (Interactable ("Content/Gun3"));
		Assert.False (Shown ("Gun3/Lock") || Shown ("Gun3/Equip_Text"));
		Assert.True (Shown ("Gun1/Lock") && Shown ("Gear1/Lock") && Shown ("Gun2/Equip_Text"));
		// Locked entries are not interactable, so the click is refused.
		Assert.Contains ("not interactable", Do ("click Content/Gun1"));
		Do ("click Content/Gun3");
		Assert.Equal ("已装备!", Text ("Gun3/Equip_Text"));

		Do ("click Cancal", "wait 0.2");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Shown ("Inventory"));
	}

	[Fact]
	public void AHealthPackHealsAfterDamageAndIsUsedUp ()
	{
		Do ("load Mission 1", "show");
		Assert.False (Interactable ("HUD/Health"));
		// The heal button turns on only after damage; using it restores 100 hit points and spends
		// one of the three packs, in memory and in PlayerPrefs.
		Do ("hurt 30", "show", "click HUD/Health", "show");
		FPSPlayer player = Commands.Find<FPSPlayer> ("Player");
		Assert.Equal ((100f, 2, 2), (player.hitPoints, Variables.totalHealthPacks, PlayerPrefs.GetInt ("totalHealthPacks")));
		Assert.Equal ("2", Text ("HUD/Health/Text"));

		// With no packs left, the button stays off even after damage.
		Variables.totalHealthPacks = 0;
		Do ("hurt 30", "show");
		Assert.False (Interactable ("HUD/Health"));
	}

	[Fact]
	public void SavedGrenadesJoinWeaponTenASecondIn ()
	{
		Do ("load Mission 1", "show");
		WeaponBehavior grenade = Commands.Find<WeaponBehavior> ("Weapon10");
		// The HUD shows the saved three grenades at once, but the grenade weapon gets them only
		// after about a second.
		Assert.Equal ((0, "3"), (grenade.ammo, Text ("HUD/Grenade/Text")));
		Do ("wait 1.1");
		Assert.Equal (3, grenade.ammo);
	}
}
