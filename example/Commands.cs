// The player's input, as the Unity player would deliver it: each command within a frame, so a
// scene load that it asks for happens at that frame's end.
using System;
using System.Globalization;
using System.Linq;
using MadLevelManager;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Commands
{
	/// <summary>Starts the game: MainMenu and its first frame.</summary>
	public static void Launch ()
	{
		Scenes.Register ();
		Engine.Boot ("MainMenu");
		Engine.Frame ();
	}

	public static void Run (string line)
	{
		string[] words = line.Trim ().Split (' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
		case "click":
			Engine.Frame (() => Click (arg));
			break;
		case "set":
			Engine.Frame (() => Set (arg.Substring (0, arg.LastIndexOf (' ')), Number (arg.Substring (arg.LastIndexOf (' ') + 1))));
			break;
		case "wait":
			Engine.Run (Number (arg));
			break;
		case "load":
			Engine.Frame (() => MadLevel.LoadLevelByName (arg));
			break;
		case "kill":
			Engine.Frame (() => Kill (arg == "head"));
			break;
		case "hurt":
			Engine.Frame (() => Hurt (Number (arg)));
			break;
		case "show":
			Engine.Frame ();
			Show ();
			break;
		default:
			Console.WriteLine ("Unknown command: " + line);
			break;
		}
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	static string Path (Transform t)
	{
		return t.parent == null ? t.name : Path (t.parent) + "/" + t.name;
	}

	/// <summary>The first control on an active object whose hierarchy path ends with this one.</summary>
	public static T Find<T> (string path) where T : Component
	{
		return Object.FindObjectsOfType<T> ().FirstOrDefault (c => ("/" + Path (c.transform)).EndsWith ("/" + path));
	}

	static void Click (string path)
	{
		Button button = Find<Button> (path);
		Toggle toggle = Find<Toggle> (path);
		if (button != null && !button.interactable)
			Console.WriteLine (path + " is not interactable");
		else if (button != null)
			button.OnPointerClick ();
		else if (toggle != null)
			toggle.isOn = !toggle.isOn;
		else
			Console.WriteLine ("Nothing to click at " + path);
	}

	static void Set (string path, float value)
	{
		Slider slider = Find<Slider> (path);
		Dropdown dropdown = Find<Dropdown> (path);
		if (slider != null)
			slider.value = value;
		else if (dropdown != null)
			dropdown.value = (int)value;
		else
			Console.WriteLine ("Nothing to set at " + path);
	}

	/// <summary>An enemy of the mission's active spawner dies.</summary>
	static void Kill (bool headShot)
	{
		Enemy enemy = Object.FindObjectsOfType<Enemy> ().FirstOrDefault ();
		if (enemy != null)
			enemy.Die (headShot);
		else
			Console.WriteLine ("No enemy here");
	}

	static void Hurt (float damage)
	{
		FPSPlayer player = Object.FindObjectsOfType<FPSPlayer> ().FirstOrDefault ();
		if (player != null)
			player.ApplyDamage (damage);
		else
			Console.WriteLine ("No player here");
	}

	/// <summary>What is on screen after a frame: every active text, button, toggle and slider.</summary>
	static void Show ()
	{
		foreach (Behaviour c in Object.FindObjectsOfType<Behaviour> ())
		{
			string state = c switch
			{
				Text text => ": " + text.text,
				Button button => button.interactable ? " [button]" : " [button, not interactable]",
				Toggle toggle => toggle.isOn ? " [toggle on]" : " [toggle off]",
				Slider slider => " [slider " + slider.value.ToString (CultureInfo.InvariantCulture) + "]",
				_ => null
			};
			if (state != null)
				Console.WriteLine (Path (c.transform) + state);
		}
	}
}
