using System;
using UnityEngine;
#pragma warning disable CS8981 // the scripts call it by this lower-case name

/// <summary>
/// The angle, in degrees about the z axis, that a new bullet takes.
/// </summary>
[System.Serializable]
public class enemyscript : MonoBehaviour
{
	[System.NonSerialized]
	public static int angle;
}
