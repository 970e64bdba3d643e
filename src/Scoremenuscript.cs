using System;
using UnityEngine;

/// <summary>
/// The stats screen: the five saved high-score names with their scores, in slot order.
/// </summary>
[System.Serializable]
public class Scoremenuscript : MonoBehaviour
{
	public GUISkin myguiskin;

	public virtual void Update()
	{
		if (Input.GetKeyDown("escape"))
		{
			Application.LoadLevel("mainmenu");
		}
	}

	/// <summary>
	/// Reads the keys that Aftermainscript saves, Usernamerun1..5 and scorerun1..5.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = myguiskin;
		GUI.skin.button.fontSize = Screen.width / 40;
		GUI.skin.label.fontSize = Screen.width / 36;
		GUI.Label(new Rect(Screen.width / 2 - Screen.width / 30, Screen.height / 35, Screen.width / 5, Screen.height / 10), "Stats");
		for (int slot = 1; slot <= 5; slot++)
		{
			GUI.Label(new Rect(Screen.width / 4, Screen.height / 6 + Screen.height / 15 * slot, Screen.width / 2, Screen.height / 10), PlayerPrefs.GetString("Usernamerun" + slot) + "     " + PlayerPrefs.GetInt("scorerun" + slot));
		}
	}
}
