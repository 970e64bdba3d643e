/*
 * Registers the level builders before the first load, since Host.Load looks levels up by name,
 * then lets Run drive the game from a reader and a writer. Each line queues at most one input on
 * Host, runs the frames that use it, and prints the level, whether music plays and what the last
 * OnGUI drew.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does the engine's part for the game. Loads the main menu, then reads commands, one a line,
/// until the game quits or the input ends, and prints what each command's last frame drew.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Host.Load("mainmenu");
		Run(Console.In, Console.Out);
	}

	public static void Run(TextReader input, TextWriter output)
	{
		string line;
		while (!Host.quit && (line = input.ReadLine()) != null)
		{
			// The line splits at the first space only, so typed or clicked text keeps its own
			// spaces.
			string[] words = line.Split(' ', 2);
			string text = words.Length > 1 ? words[1] : "";
			int frames = 1;
			switch (words[0])
			{
				case "frames":
					frames = text == "" ? 1 : int.Parse(text);
					break;
				case "click":
					Host.Click(text);
					break;
				case "type":
					Host.Type(text);
					break;
				case "press":
					Host.Press(text);
					break;
				case "release":
					Host.Release(text);
					break;
				case "touch":
					string[] touch = text.Split(' ');
					// "touch 120 began 1" gives x = 120, Began and finger 1. Any word but began
					// means Ended, and a missing finger is 0.
					Host.TouchAt(float.Parse(touch[0], CultureInfo.InvariantCulture), touch[1] == "began" ? TouchPhase.Began : TouchPhase.Ended, touch.Length > 2 ? int.Parse(touch[2]) : 0);
					break;
				case "tilt":
					Host.Tilt(float.Parse(text, CultureInfo.InvariantCulture));
					break;
				case "appause":
					Host.Pause(true);
					break;
				case "show":
					var o = GameObject.Find(text);
					output.WriteLine(o == null ? "no object " + text : $"{text}: position {o.transform.position} rotation {o.transform.rotation}");
					// Continuing the outer loop skips the frames and the report, so show never
					// advances the game.
					continue;
				default:
					output.WriteLine("commands: frames [N], click TEXT, type TEXT, press KEY, release KEY, touch X began|ended [FINGER], tilt X, appause, show NAME");
					continue;
			}
			for (int i = 0; i < frames && !Host.quit; i++)
			{
				Host.Frame();
			}
			bool music = Host.objects.Any(x => x.active && x.GetComponent<AudioSource>()?.isPlaying == true);
			output.WriteLine($"[{Application.loadedLevelName}] music {(music ? "on" : "off")}");
			foreach (string drawn in Host.drawn)
			{
				output.WriteLine("  " + drawn);
			}
		}
		if (Host.quit)
		{
			output.WriteLine("quit");
		}
	}
}
