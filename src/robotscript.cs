using System;
using UnityEngine;
#pragma warning disable CS8981 // the scripts call it by this lower-case name

/// <summary>
/// Globals of a run: whether one is being played, a hit and its counter, and game over.
/// </summary>
[System.Serializable]
public class robotscript : MonoBehaviour
{
	[System.NonSerialized]
	public static bool playing;

	[System.NonSerialized]
	public static bool hit;

	[System.NonSerialized]
	public static bool khatam;

	[System.NonSerialized]
	public static int counter;
}
