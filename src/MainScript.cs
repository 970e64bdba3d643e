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
}
