using System;
using UnityEngine;

/// <summary>
/// Owns the globals of a game with bullets: pause, the held steering keys and the player's health.
/// </summary>
[System.Serializable]
public class MainScript : MonoBehaviour
{
	[System.NonSerialized]
	public static bool pause;

	[System.NonSerialized]
	public static bool leftkey;

	[System.NonSerialized]
	public static bool rightkey;

	[System.NonSerialized]
	public static int playerhealth;

	/// <summary>
	/// A new game: unpaused, keys up, and health for two 50-point hits.
	/// </summary>
	public virtual void Awake()
	{
		pause = false;
		leftkey = false;
		rightkey = false;
		playerhealth = 100;
	}

	/// <summary>
	/// A key is held from its key-down frame to its key-up frame; escape toggles pause and the time
	/// scale.
	/// </summary>
	public virtual void Update()
	{
		if (Input.GetKeyDown("left"))
		{
			leftkey = true;
		}
		if (Input.GetKeyUp("left"))
		{
			leftkey = false;
		}
		if (Input.GetKeyDown("right"))
		{
			rightkey = true;
		}
		if (Input.GetKeyUp("right"))
		{
			rightkey = false;
		}
		if (Input.GetKeyDown("escape"))
		{
			pause = !pause;
			Time.timeScale = pause ? 0 : 1;
		}
	}
}
