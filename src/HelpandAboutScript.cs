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
		bool flag = true;
		if (optionsscript.soundoff == flag)
		{
			((Component)this).audio.Stop();
		}
		else
		{
			if (!((Component)this).audio.isPlaying)
			{
				((Component)this).audio.Play();
			}
		}
		// On Android the Back key arrives as Escape, so this also serves as the back button there.
		if (Input.GetKeyDown("escape"))
		{
			Application.LoadLevel("mainmenu");
		}
	}

	public virtual void OnGUI()
	{
		// Sizes are set on the shared skin asset, so other screens using the same skin see these
		// values until they set their own.
		GUI.skin = myguiskin;
		GUI.skin.button.fontSize = Screen.width / 40;
		GUI.skin.label.fontSize = Screen.width / 36;
		GUI.Label(new Rect((float)(Screen.width / 2 - Screen.width / 30), (float)(Screen.height / 35), (float)(Screen.width / 5), (float)(Screen.height / 10)), "Help & About");
		GUI.Label(new Rect((float)(Screen.width / 2), (float)(Screen.height / 10), (float)(Screen.width / 5), (float)(Screen.height / 10)), "Help");
		// The text is split across fixed labels placed one fifteenth of the screen height apart;
		// longer text is not wrapped into the next line, so sentences are broken by hand.
		GUI.Label(new Rect((float)(Screen.width / 40), (float)(Screen.height / 6), (float)(Screen.width - Screen.width / 40), (float)(Screen.height / 10)), "Journey on the highway where a fire accident has taken place and oil tankers are rolling");
		GUI.Label(new Rect((float)(Screen.width / 40), (float)(Screen.height / 6 + Screen.height / 15), (float)(Screen.width - Screen.width / 40), (float)(Screen.height / 10)), "down. Escape through them and survive as long as you can.");
		GUI.Label(new Rect((float)(Screen.width / 40), (float)(Screen.height / 6 + Screen.height / 15 * 2), (float)(Screen.width - Screen.width / 40), (float)(Screen.height / 10)), "Change the mode of gameplay between classic touch and accelerometer in options section.");
		GUI.Label(new Rect((float)(Screen.width / 40), (float)(Screen.height / 6 + Screen.height / 15 * 3), (float)(Screen.width - Screen.width / 40), (float)(Screen.height / 10)), "Touch on the left side of the screen to move the car left in classic mode.");
		GUI.Label(new Rect((float)(Screen.width / 40), (float)(Screen.height / 6 + Screen.height / 15 * 4), (float)(Screen.width - Screen.width / 40), (float)(Screen.height / 10)), "Touch on the right side of the screen to move the car right in classic mode.");
		GUI.Label(new Rect((float)(Screen.width / 40), (float)(Screen.height / 6 + Screen.height / 15 * 5), (float)(Screen.width - Screen.width / 40), (float)(Screen.height / 10)), "Touch the middle portion of the screen to accelarate.");
		// The About block starts two row steps below the last help line, leaving one empty row as
		// a gap.
		GUI.Label(new Rect((float)(Screen.width / 2), (float)(Screen.height / 6 + Screen.height / 15 * 7), (float)(Screen.width / 5), (float)(Screen.height / 10)), "About");
		GUI.Label(new Rect((float)(Screen.width / 2 - Screen.width / 11), (float)(Screen.height / 6 + Screen.height / 15 * 8), (float)Screen.width, (float)(Screen.height / 10)), "Developed by: Dalbevan Studios");
		GUI.Label(new Rect((float)(Screen.width / 2 - Screen.width / 30), (float)(Screen.height / 6 + Screen.height / 15 * 9), (float)Screen.width, (float)(Screen.height / 10)), "Version: 1.0.0");
		GUI.Label(new Rect((float)(Screen.width / 2 - Screen.width / 4), (float)(Screen.height / 6 + Screen.height / 15 * 10), (float)Screen.width, (float)(Screen.height / 10)), "Customer Service: Send email to support@gamestudio.example");
	}
}
