using System;
using System.IO;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as Play does: its scenes, its commands and what it prints.
/// </summary>
public static class Game
{
	/// <summary>PlayerPrefs in a file of the tests' own.</summary>
	[ModuleInitializer]
	internal static void OwnPlayerPrefs() => Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());

	public static void Load(string level)
	{
		Scenes.Register();
		Time.timeScale = 1;
		Host.quit = false;
		Host.Load(level);
	}

	public static string Play(params string[] commands)
	{
		var output = new StringWriter();
		Program.Run(new StringReader(string.Join("\n", commands)), output);
		return output.ToString();
	}

	public static Transform Find(string name) => GameObject.Find(name).transform;
}
