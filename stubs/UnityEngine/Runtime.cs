// Stand-in of the Unity engine (a host that can't run here): time, input, screen, GUI, levels,
// PlayerPrefs and the log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Scaled by timeScale; realtimeSinceStartup is not.</summary>
		public static float time { get; internal set; }

		public static float timeScale = 1;

		public static float realtimeSinceStartup { get; internal set; }
	}

	public enum TouchPhase
	{
		Began,
		Ended
	}

	public struct Touch
	{
		public int fingerId;

		public Vector2 position;

		public TouchPhase phase;
	}

	/// <summary>Keys are down and up for one frame; touches last one frame.</summary>
	public static class Input
	{
		internal static readonly HashSet<string> down = new HashSet<string>();

		internal static readonly HashSet<string> up = new HashSet<string>();

		internal static readonly List<Touch> touches = new List<Touch>();

		public static Vector3 acceleration { get; internal set; }

		public static int touchCount => touches.Count;

		public static Touch GetTouch(int index) => touches[index];

		public static bool GetKeyDown(string name) => down.Contains(name);

		public static bool GetKeyUp(string name) => up.Contains(name);
	}

	public static class Screen
	{
		public static int width => 800;

		public static int height => 480;
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	/// <summary>Records what is drawn; a button the host pressed returns true once, and text the host
	/// typed comes back from the text field.</summary>
	public static class GUI
	{
		public static GUISkin skin;

		public static void Label(Rect position, string text) => Host.drawn.Add("label: " + text);

		public static void DrawTexture(Rect position, Texture image) => Host.drawn.Add("texture: " + image.name);

		public static bool Button(Rect position, string text)
		{
			Host.drawn.Add("button: " + text);
			if (Host.click != text)
			{
				return false;
			}
			Host.click = null;
			return true;
		}

		public static string TextField(Rect position, string text)
		{
			text = Host.typed ?? text;
			Host.typed = null;
			Host.drawn.Add("field: " + text);
			return text;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>The level replaces every scene object at the end of the frame.</summary>
		public static void LoadLevel(string name) => Host.pendingLevel = name;

		public static void Quit() => Host.quit = true;
	}

	/// <summary>Keys in a plain text file, a key and its value a line: the path from PLAYERPREFS_FILE, else
	/// playerprefs.txt in the working directory; read at first use, written by Save.</summary>
	public static class PlayerPrefs
	{
		private static Dictionary<string, string> keys;

		private static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

		private static Dictionary<string, string> Keys => keys ??= File.Exists(FilePath)
			? File.ReadAllLines(FilePath).Select(line => line.Split('\t', 2)).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();

		public static bool HasKey(string key) => Keys.ContainsKey(key);

		public static string GetString(string key) => Keys.TryGetValue(key, out var value) ? value : "";

		public static int GetInt(string key) => int.TryParse(GetString(key), out var value) ? value : 0;

		public static void SetString(string key, string value) => Keys[key] = value;

		public static void SetInt(string key, int value) => Keys[key] = value.ToString();

		public static void Save() => File.WriteAllLines(FilePath, Keys.Select(pair => pair.Key + "\t" + pair.Value));
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
