/*
 * Runs the options screen: escape in Update asks for the main menu, and OnGUI draws a title and
 * two buttons that flip the static soundoff and mode, values that last across level loads.
 */
using System;
using UnityEngine;
#pragma warning disable CS8981 // the scripts call it by this lower-case name

/// <summary>
/// The options screen: sound on or off, and the mode of play, classic touch (0) or accelerometer (1).
/// </summary>
[System.Serializable]
public class optionsscript : MonoBehaviour
{
	public GUISkin myguiskin;

	[System.NonSerialized]
	public static bool soundoff;

	[System.NonSerialized]
	public static int mode;

	public virtual void Update()
	{
		if (Input.GetKeyDown("escape"))
		{
			Application.LoadLevel("mainmenu");
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = myguiskin;
		// Integer division: at the 800-pixel width, buttons get size 20 and labels 22.
		GUI.skin.button.fontSize = Screen.width / 40;
		GUI.skin.label.fontSize = Screen.width / 36;
		GUI.Label(new Rect(Screen.width / 2 - Screen.width / 30, Screen.height / 35, Screen.width / 5, Screen.height / 10), "Options");
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 8, Screen.height / 2 - Screen.height / 5, Screen.width / 4, Screen.height / 10), soundoff ? "Sound: Off" : "Sound: On"))
		{
			soundoff = !soundoff;
		}
		if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 8, Screen.height / 2, Screen.width / 4, Screen.height / 10), mode == 0 ? "Mode: Classic Touch" : "Mode: Accelerometer"))
		{
			// Keeps mode at 0 or 1: 0 gives 1, and 1 gives 0.
			mode = 1 - mode;
		}
	}
}
