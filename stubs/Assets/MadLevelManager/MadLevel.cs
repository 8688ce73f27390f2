// Replacement for the level-select asset package (namespace MadLevelManager): level names are
// scene names, the play order is the game's level configuration (src/Levels.txt), and a level's
// properties are kept in PlayerPrefs.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace MadLevelManager
{
	public static class MadLevel
	{
		/// <summary>The level configuration, in play order.</summary>
		public static readonly string[] levelNames = new StreamReader (typeof (MadLevel).Assembly.GetManifestResourceStream ("Levels.txt"))
			.ReadToEnd ().Split ('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

		public static string currentLevelName { get { return SceneManager.GetActiveScene ().name; } }

		public static void LoadLevelByName (string levelName)
		{
			SceneManager.LoadScene (levelName);
		}

		/// <summary>Loads the level after the current one in the configuration.</summary>
		public static void LoadNextAsync ()
		{
			int i = Array.IndexOf (levelNames, currentLevelName);
			if (i >= 0 && i + 1 < levelNames.Length)
				SceneManager.LoadSceneAsync (levelNames[i + 1]);
			else
				Debug.Log ("No level after " + currentLevelName);
		}
	}

	public static class MadLevelProfile
	{
		public static void SetLevelBoolean (string levelName, string property, bool value)
		{
			PlayerPrefs.SetInt (levelName + "_" + property, value ? 1 : 0);
		}

		public static void SetCompleted (string levelName, bool completed)
		{
			SetLevelBoolean (levelName, "completed", completed);
		}
	}
}
