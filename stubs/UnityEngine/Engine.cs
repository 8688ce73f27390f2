// Stand-in for the Unity player: the frame loop, scene loading, time, PlayerPrefs, audio,
// quality and application settings, logging and random numbers. Unity is not rebuilt; what the
// player itself does (running frames, building a scene by name) is done for a host program
// through Engine and SceneManager.Register.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>The host's side of the player: it starts the game and runs its frames.</summary>
	public static class Engine
	{
		/// <summary>Seconds of one frame before Time.timeScale.</summary>
		const float frameStep = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> doomed = new List<Object> ();

		/// <summary>False once Application.Quit asked the host to stop its frames.</summary>
		public static bool running { get; internal set; }

		/// <summary>A new launch of the game: a previous one's objects and settings are forgotten,
		/// PlayerPrefs are read again from their file, and the first scene is built.</summary>
		public static void Boot (string firstScene)
		{
			foreach (GameObject go in objects.Where (go => go.transform.parent == null).ToArray ())
				go.DestroyNow ();
			doomed.Clear ();
			Time.timeScale = 1;
			Time.now = 0;
			AudioListener.pause = false;
			Application.targetFrameRate = -1;
			PlayerPrefs.values = null;
			running = true;
			SceneManager.Build (firstScene);
		}

		/// <summary>One frame: Start where due, every Update, the input, then coroutines and invokes,
		/// then what waits for the frame's end (destroys and a scene load).</summary>
		public static void Frame (Action input = null)
		{
			Time.frameCount++;
			Time.deltaTime = frameStep * Time.timeScale;
			Time.now += Time.deltaTime;
			MonoBehaviour[] behaviours = objects.SelectMany (go => go.components.OfType<MonoBehaviour> ()).ToArray ();
			foreach (MonoBehaviour b in behaviours.Where (b => !b.started && b.isActiveAndEnabled))
			{
				b.started = true;
				b.Call ("Start");
			}
			foreach (MonoBehaviour b in behaviours.Where (b => b.started && b.isActiveAndEnabled && !b.destroyed))
				b.Call ("Update");
			input?.Invoke ();
			foreach (MonoBehaviour b in behaviours)
				b.Tick ();
			DestroyDoomed ();
			if (SceneManager.pending != null)
			{
				foreach (GameObject go in objects.Where (go => go.transform.parent == null && !go.keepOnLoad).ToArray ())
					go.DestroyNow ();
				SceneManager.Build (SceneManager.pending);
				DestroyDoomed ();
			}
		}

		/// <summary>Runs frames for that many seconds, or until the game quits.</summary>
		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds / frameStep) && running; i++)
				Frame ();
		}

		static void DestroyDoomed ()
		{
			foreach (Object o in doomed.ToArray ())
				if (o is GameObject go && !go.destroyed)
					go.DestroyNow ();
			doomed.Clear ();
		}
	}

	public static class Time
	{
		internal static double now;

		/// <summary>The frame's step times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		/// <summary>Kept across scene loads.</summary>
		public static float timeScale { get; set; } = 1;
		public static int frameCount { get; internal set; }
	}

	/// <summary>Resumes a coroutine after that much scaled time.</summary>
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; } = -1;

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL: " + url);
		}

		/// <summary>Saves PlayerPrefs and tells the host to stop its frames.</summary>
		public static void Quit ()
		{
			PlayerPrefs.Save ();
			Engine.running = false;
		}
	}

	public static class QualitySettings
	{
		static int level;

		public static void SetQualityLevel (int index)
		{
			level = index;
		}

		public static int GetQualityLevel ()
		{
			return level;
		}
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool playOnAwake { get; set; } = true;

		/// <summary>Prints the clip's name; nothing is heard while AudioListener.pause is set.</summary>
		public void PlayOneShot (AudioClip clip)
		{
			if (!AudioListener.pause)
				Console.WriteLine ("PlayOneShot: " + clip.name);
		}
	}

	/// <summary>Kept in memory, read from a file in the working directory on first use, written
	/// to it by Save and Application.Quit.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		internal static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string> ();
					if (File.Exists (file))
						foreach (string line in File.ReadAllLines (file))
							values[line.Substring (0, line.IndexOf ('='))] = line.Substring (line.IndexOf ('=') + 1);
				}
				return values;
			}
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return Values.TryGetValue (key, out string v) && int.TryParse (v, out int i) ? i : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Values[key] = value.ToString (CultureInfo.InvariantCulture);
		}

		public static float GetFloat (string key, float defaultValue = 0f)
		{
			return Values.TryGetValue (key, out string v) ? float.Parse (v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetFloat (string key, float value)
		{
			Values[key] = value.ToString ("R", CultureInfo.InvariantCulture);
		}

		public static void DeleteAll ()
		{
			Values.Clear ();
		}

		public static void Save ()
		{
			File.WriteAllLines (file, Values.Select (kv => kv.Key + "=" + kv.Value));
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>The upper bound is excluded.</summary>
		public static int Range (int minInclusive, int maxExclusive)
		{
			return random.Next (minInclusive, maxExclusive);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action> ();
		static string active;
		internal static string pending;

		/// <summary>For the host: the builder that makes this scene's objects.</summary>
		public static void Register (string name, Action build)
		{
			builders[name] = build;
		}

		/// <summary>Happens at the end of the current frame; an unregistered scene is an error.</summary>
		public static void LoadScene (string sceneName)
		{
			if (builders.ContainsKey (sceneName))
				pending = sceneName;
			else
				Console.WriteLine ("Error: scene '" + sceneName + "' couldn't be loaded because it is not in the build");
		}

		public static void LoadSceneAsync (string sceneName)
		{
			LoadScene (sceneName);
		}

		public static Scene GetActiveScene ()
		{
			return new Scene { name = active };
		}

		internal static void Build (string name)
		{
			pending = null;
			active = name;
			builders[name] ();
		}
	}
}
