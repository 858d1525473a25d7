using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the start's scenes with typed commands, from a fresh state: the statics that outlive a
/// scene load are reset, as a new run of the game would have them.
/// </summary>
public abstract class Play
{
	protected Play()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		GlobalVars.inPause = false;
		GlobalVars.playVideo = false;
		Application.quitting = false;
	}

	protected static void run(params string[] commands)
	{
		foreach(string command in commands) Program.run(command);
	}

	/// <summary>What the commands print: logs, clips played and scenes loaded.</summary>
	protected static string output(params string[] commands)
	{
		TextWriter console = Console.Out;
		StringWriter written = new StringWriter();
		Console.SetOut(written);
		try
		{
			run(commands);
		}
		finally
		{
			Console.SetOut(console);
		}
		return written.ToString();
	}

	protected static bool shows(string element)
	{
		return GUI.drawn.Any(line => line.StartsWith(element));
	}

	protected static T find<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
