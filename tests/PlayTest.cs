using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game from a fresh install and plays it as a player does: through the
/// example's scenes and typed commands.
/// </summary>
public abstract class PlayTest
{
	readonly StringWriter output = new StringWriter ();
	protected readonly string started;

	protected PlayTest ()
	{
		Console.SetOut (output);
		File.Delete ("PlayerPrefs.txt");
		started = Capture (Commands.Launch);
	}

	string Capture (Action action)
	{
		int from = output.GetStringBuilder ().Length;
		action ();
		return output.ToString ().Substring (from);
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected string Do (params string[] commands)
	{
		return Capture (() => Array.ForEach (commands, Commands.Run));
	}

	/// <summary>Quits and starts the game again; returns what the new start printed.</summary>
	protected string Restart ()
	{
		Application.Quit ();
		return Capture (Commands.Launch);
	}

	protected static string Text (string path)
	{
		return Commands.Find<Text> (path)?.text;
	}

	/// <summary>Whether an object at this path is active.</summary>
	protected static bool Shown (string path)
	{
		return Commands.Find<Transform> (path) != null;
	}

	protected static bool Interactable (string path)
	{
		return Commands.Find<Button> (path).interactable;
	}
}
