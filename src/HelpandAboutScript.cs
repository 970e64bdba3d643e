/*
 * Draws a fixed help and about page with GUI labels, keeps its audio in step with the shared
 * sound-off flag, and returns to the main menu scene when escape is pressed.
 */
using System;
using UnityEngine;
[System.Serializable]
public class HelpandAboutScript : MonoBehaviour
{
	public GUISkin myguiskin;
	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Audio stops while optionsscript.soundoff is set, and restarts only when it is not
		// already playing.
		if (optionsscript.soundoff)
		{
			audio.Stop();
		}
		else
		{
			if (!audio.isPlaying)
			{
				audio.Play();
			}
		}
		// Escape loads the main menu scene straight away, with nothing saved.
		if (Input.GetKeyDown("escape"))
		{
			Application.LoadLevel("mainmenu");
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = myguiskin;
		// Font sizes follow screen width, so text scales with resolution; a 1200 px wide screen
		// gives buttons 30 and labels 33.
		GUI.skin.button.fontSize = Screen.width / 40;
		GUI.skin.label.fontSize = Screen.width / 36;
		GUI.Label(new Rect(Screen.width / 2 - Screen.width / 30, Screen.height / 35, Screen.width / 5, Screen.height / 10), "Help & About");
		GUI.Label(new Rect(Screen.width / 2, Screen.height / 10, Screen.width / 5, Screen.height / 10), "Help");
		// Help rows start at a sixth of the screen height and step down by height/15, so on a 600
		// px tall screen they fall at 100, 140, 180 and on. Each row spans the width minus a 1/40
		// margin.
		GUI.Label(new Rect(Screen.width / 40, Screen.height / 6, Screen.width - Screen.width / 40, Screen.height / 10), "Journey on the highway where a fire accident has taken place and oil tankers are rolling");
		GUI.Label(new Rect(Screen.width / 40, Screen.height / 6 + Screen.height / 15, Screen.width - Screen.width / 40, Screen.height / 10), "down. Escape through them and survive as long as you can.");
		GUI.Label(new Rect(Screen.width / 40, Screen.height / 6 + Screen.height / 15 * 2, Screen.width - Screen.width / 40, Screen.height / 10), "Change the mode of gameplay between classic touch and accelerometer in options section.");
		GUI.Label(new Rect(Screen.width / 40, Screen.height / 6 + Screen.height / 15 * 3, Screen.width - Screen.width / 40, Screen.height / 10), "Touch on the left side of the screen to move the car left in classic mode.");
		GUI.Label(new Rect(Screen.width / 40, Screen.height / 6 + Screen.height / 15 * 4, Screen.width - Screen.width / 40, Screen.height / 10), "Touch on the right side of the screen to move the car right in classic mode.");
		GUI.Label(new Rect(Screen.width / 40, Screen.height / 6 + Screen.height / 15 * 5, Screen.width - Screen.width / 40, Screen.height / 10), "Touch the middle portion of the screen to accelarate.");
		// The About heading uses step 7, one step past the last help row at step 5, which leaves a
		// blank row between the sections.
		GUI.Label(new Rect(Screen.width / 2, Screen.height / 6 + Screen.height / 15 * 7, Screen.width / 5, Screen.height / 10), "About");
		// The about lines continue the same spacing at steps 8 to 10, each shifted left from the
		// centre by its own amount.
		GUI.Label(new Rect(Screen.width / 2 - Screen.width / 11, Screen.height / 6 + Screen.height / 15 * 8, Screen.width, Screen.height / 10), "Developed by: Dalbevan Studios");
		GUI.Label(new Rect(Screen.width / 2 - Screen.width / 30, Screen.height / 6 + Screen.height / 15 * 9, Screen.width, Screen.height / 10), "Version: 1.0.0");
		GUI.Label(new Rect(Screen.width / 2 - Screen.width / 4, Screen.height / 6 + Screen.height / 15 * 10, Screen.width, Screen.height / 10), "Customer Service: Send email to support@gamestudio.example");
	}
}
