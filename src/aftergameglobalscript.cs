using System;
using UnityEngine;
#pragma warning disable CS8981 // the scripts call it by this lower-case name

/// <summary>
/// The name and score of the last run that took a high-score slot.
/// </summary>
[System.Serializable]
public class aftergameglobalscript : MonoBehaviour
{
	[System.NonSerialized]
	public static string playerName;

	[System.NonSerialized]
	public static int totalScore;
}
