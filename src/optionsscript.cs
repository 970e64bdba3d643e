using System;
using UnityEngine;
#pragma warning disable CS8981 // the scripts call it by this lower-case name

/// <summary>
/// The options: sound on or off, and the mode of play, classic touch (0) or accelerometer (1).
/// </summary>
[System.Serializable]
public class optionsscript : MonoBehaviour
{
	[System.NonSerialized]
	public static bool soundoff;

	[System.NonSerialized]
	public static int mode;
}
