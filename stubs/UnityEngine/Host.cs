// Stand-in of the Unity engine (a host that can't run here): what a host needs beyond Unity's API, in
// one place. It loads levels by name, runs frames and sends the scripts their messages by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>The builder of each level, by the name the scripts load.</summary>
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();

		/// <summary>What the last frame's OnGUI drew, one entry a label, button, text field or texture.</summary>
		public static readonly List<string> drawn = new List<string>();

		public static readonly List<GameObject> objects = new List<GameObject>();

		/// <summary>Set by Application.Quit.</summary>
		public static bool quit;

		internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();

		internal static string pendingLevel;

		internal static string click;

		internal static string typed;

		private static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>Replaces every scene object with the level's, then wakes them.</summary>
		public static void Load(string level)
		{
			objects.Clear();
			touching.Clear();
			drawn.Clear();
			Application.loadedLevelName = level;
			levels[level]();
			foreach (var o in Live())
			{
				Send(o, "Awake");
			}
		}

		/// <summary>One frame of 1/60 s: Start, Update, triggers, OnPreCull, OnGUI; then destroyed objects
		/// go and a level asked for is loaded.</summary>
		public static void Frame()
		{
			Time.time += Time.timeScale / 60;
			Time.realtimeSinceStartup += 1f / 60;
			foreach (var behaviour in Live().SelectMany(Behaviours).Where(b => !b.started).ToArray())
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (var behaviour in Live().SelectMany(Behaviours).Where(b => b.started).ToArray())
			{
				if (behaviour.active && !destroyed.Contains(behaviour.gameObject))
				{
					Call(behaviour, "Update");
				}
			}
			Triggers();
			foreach (var o in Live().Where(o => o.GetComponent<Camera>() != null))
			{
				Send(o, "OnPreCull");
			}
			drawn.Clear();
			foreach (var o in Live())
			{
				Send(o, "OnGUI");
			}
			click = typed = null;
			Input.down.Clear();
			Input.up.Clear();
			Input.touches.Clear();
			objects.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		/// <summary>OnApplicationPause, between frames.</summary>
		public static void Pause(bool pause)
		{
			foreach (var o in Live())
			{
				Send(o, "OnApplicationPause", pause);
			}
		}

		public static void Press(string key) => Input.down.Add(key);

		public static void Release(string key) => Input.up.Add(key);

		public static void TouchAt(float x, TouchPhase phase, int finger) => Input.touches.Add(new Touch { fingerId = finger, position = new Vector2(x, Screen.height / 2), phase = phase });

		public static void Tilt(float x) => Input.acceleration = new Vector3(x, 0, 0);

		/// <summary>The button labelled text returns true in the next frame.</summary>
		public static void Click(string text) => click = text;

		/// <summary>The next frame's text field returns text.</summary>
		public static void Type(string text) => typed = text;

		private static GameObject[] Live() => objects.Where(o => o.active && !destroyed.Contains(o)).ToArray();

		private static IEnumerable<MonoBehaviour> Behaviours(GameObject o) => o.components.OfType<MonoBehaviour>();

		internal static void Send(GameObject o, string message, params object[] args)
		{
			foreach (var behaviour in Behaviours(o).ToArray())
			{
				Call(behaviour, message, args);
			}
		}

		private static void Call(MonoBehaviour behaviour, string message, params object[] args)
		{
			var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>OnTriggerEnter on both objects when two colliders begin to overlap.</summary>
		private static void Triggers()
		{
			var colliders = Live().Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToArray();
			for (int i = 0; i < colliders.Length; i++)
			{
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					Vector3 p = a.transform.position, q = b.transform.position;
					bool overlap = Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y && Math.Abs(p.z - q.z) * 2 < a.size.z + b.size.z;
					if (!overlap)
					{
						touching.Remove((a, b));
					}
					else if (touching.Add((a, b)))
					{
						Send(a.gameObject, "OnTriggerEnter", b);
						Send(b.gameObject, "OnTriggerEnter", a);
					}
				}
			}
		}
	}
}
