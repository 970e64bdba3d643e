/*
 * Runs the end-of-run screen: it loads five stored high-score names and scores, puts the run's
 * score from Mainrunscript.score into that table, and lets the player name a new entry before
 * offering restart, main menu or quit. Awake fills the fields from PlayerPrefs before Start shifts
 * entries down, so the new score goes into the stored table. The field i carries the slot the
 * score took from Start to OnGUI. In OnGUI the first phase shows the score and a name box for that
 * slot, and the second phase shows the navigation buttons. Each navigation button writes the whole
 * table back through saveUserPrefs before it leaves.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Aftermainscript : MonoBehaviour
{
	public GUISkin myguiskin;
	/// <summary>
	/// Live contents of the name box; it starts as the prompt and is copied into the slot that i
	/// points at on each GUI pass.
	/// </summary>
	public string textFieldString = "Enter your name for high score";
	/// <summary>
	/// Keeps the prompt unchanged so OnGUI can refuse a name that was never edited.
	/// </summary>
	public string textFieldStringcopy = "Enter your name for high score";
	public string empty = string.Empty;
	/// <summary>
	/// While set, OnGUI draws the score-and-name phase; clearing it switches to the navigation
	/// buttons.
	/// </summary>
	public bool firsttime;
	public bool keypressed;
	/// <summary>
	/// Zero-based slot the run's score took, or -1 when it beat none of the five.
	/// </summary>
	public int i;
	public int score1;
	public int score2;
	public int score3;
	public int score4;
	public int score5;
	public string textFieldString1 = "Enter your name for high score";
	public string textFieldString2 = "Enter your name for high score";
	public string textFieldString3 = "Enter your name for high score";
	public string textFieldString4 = "Enter your name for high score";
	public string textFieldString5 = "Enter your name for high score";
	public virtual void Awake()
	{
		// Only the first name key is checked; when it is missing, the fields keep their initial
		// values, so every score is 0 and every name is the prompt.
		if (PlayerPrefs.HasKey("Usernamerun1"))
		{
			getUserPrefs();
		}
	}

	public virtual void getUserPrefs()
	{
		textFieldString1 = PlayerPrefs.GetString("Usernamerun1");
		textFieldString2 = PlayerPrefs.GetString("Usernamerun2");
		textFieldString3 = PlayerPrefs.GetString("Usernamerun3");
		textFieldString4 = PlayerPrefs.GetString("Usernamerun4");
		textFieldString5 = PlayerPrefs.GetString("Usernamerun5");
		score1 = PlayerPrefs.GetInt("scorerun1");
		score2 = PlayerPrefs.GetInt("scorerun2");
		score3 = PlayerPrefs.GetInt("scorerun3");
		score4 = PlayerPrefs.GetInt("scorerun4");
		score5 = PlayerPrefs.GetInt("scorerun5");
	}

	public virtual void saveUserPrefs()
	{
		PlayerPrefs.SetString("Usernamerun1", textFieldString1);
		PlayerPrefs.SetString("Usernamerun2", textFieldString2);
		PlayerPrefs.SetString("Usernamerun3", textFieldString3);
		PlayerPrefs.SetString("Usernamerun4", textFieldString4);
		PlayerPrefs.SetString("Usernamerun5", textFieldString5);
		PlayerPrefs.SetInt("scorerun1", score1);
		PlayerPrefs.SetInt("scorerun2", score2);
		PlayerPrefs.SetInt("scorerun3", score3);
		PlayerPrefs.SetInt("scorerun4", score4);
		PlayerPrefs.SetInt("scorerun5", score5);
		PlayerPrefs.Save();
	}

	public virtual void Start()
	{
		firsttime = true;
		keypressed = false;
		i = -1;
		robotscript.playing = false;
		// Each test uses a strict <, so a run that ties a stored score goes below it; the first
		// slot beaten takes the new score, the lower ones move down one, and the old fifth is
		// dropped. For stored 50, 40, 30, 20, 10 and a run of 35, slots one and two fail and slot
		// three wins: 30 moves to four, 20 moves to five, 10 is lost, and i becomes 2.
		if (score1 < Mainrunscript.score)
		{
			score5 = score4;
			score4 = score3;
			score3 = score2;
			score2 = score1;
			textFieldString5 = textFieldString4;
			textFieldString4 = textFieldString3;
			textFieldString3 = textFieldString2;
			textFieldString2 = textFieldString1;
			score1 = Mainrunscript.score;
			i = 0;
		}
		else
		{
			if (score2 < Mainrunscript.score)
			{
				score5 = score4;
				score4 = score3;
				score3 = score2;
				textFieldString5 = textFieldString4;
				textFieldString4 = textFieldString3;
				textFieldString3 = textFieldString2;
				score2 = Mainrunscript.score;
				i = 1;
			}
			else
			{
				if (score3 < Mainrunscript.score)
				{
					score5 = score4;
					score4 = score3;
					textFieldString5 = textFieldString4;
					textFieldString4 = textFieldString3;
					score3 = Mainrunscript.score;
					i = 2;
				}
				else
				{
					if (score4 < Mainrunscript.score)
					{
						score5 = score4;
						textFieldString5 = textFieldString4;
						score4 = Mainrunscript.score;
						i = 3;
					}
					else
					{
						if (score5 < Mainrunscript.score)
						{
							score5 = Mainrunscript.score;
							i = 4;
						}
					}
				}
			}
		}
	}

	public virtual void Update()
	{
		// Follows the shared sound-off flag every frame, and restarts the clip only when it is not
		// already playing, so it is not restarted each frame.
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
	}

	public virtual void OnGUI()
	{
		GUI.skin = myguiskin;
		// Font sizes scale with screen width through integer division; an 800 px wide screen gives
		// buttons 20 and labels 22.
		GUI.skin.button.fontSize = Screen.width / 40;
		GUI.skin.label.fontSize = Screen.width / 36;
		if (firsttime)
		{
			GUI.Label(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 10, Screen.width / 2, Screen.height / 10), "Your Score     " + Mainrunscript.score);
			// Continue only sets keypressed, which the branches below act on in this same pass.
			if (GUI.Button(new Rect(Screen.width * 3 / 4 + Screen.width / 15, Screen.height / 2, Screen.width / 7, Screen.height / 6), "Continue"))
			{
				keypressed = true;
			}
			// With no table entry, the name step is skipped and the next pass draws the navigation
			// buttons.
			if (i == -1)
			{
				firsttime = false;
			}
			else
			{
				if (i == 0)
				{
					// The typed text is mirrored into the chosen slot's name on every pass, so the
					// slot always holds what is in the box.
					textFieldString = GUI.TextField(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2, Screen.height / 6), textFieldString);
					textFieldString1 = textFieldString;
					if (keypressed)
					{
						// A name is accepted only if it differs from the prompt and is not empty.
						// Then the name and run score go to aftergameglobalscript and the phase
						// ends; otherwise keypressed is cleared, so Continue must be clicked
						// again.
						if (!textFieldString1.Equals(textFieldStringcopy) && !textFieldString1.Equals(empty))
						{
							firsttime = false;
							aftergameglobalscript.playerName = textFieldString1;
							aftergameglobalscript.totalScore = Mainrunscript.score;
						}
						else
						{
							keypressed = false;
						}
					}
				}
				else
				{
					if (i == 1)
					{
						// Same steps as slot 0, applied to the second entry.
						textFieldString = GUI.TextField(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2, Screen.height / 6), textFieldString);
						textFieldString2 = textFieldString;
						if (keypressed)
						{
							if (!textFieldString2.Equals(textFieldStringcopy) && !textFieldString2.Equals(empty))
							{
								firsttime = false;
								aftergameglobalscript.playerName = textFieldString2;
								aftergameglobalscript.totalScore = Mainrunscript.score;
							}
							else
							{
								keypressed = false;
							}
						}
					}
					else
					{
						if (i == 2)
						{
							// Same steps for the third entry.
							textFieldString = GUI.TextField(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2, Screen.height / 6), textFieldString);
							textFieldString3 = textFieldString;
							if (keypressed)
							{
								if (!textFieldString3.Equals(textFieldStringcopy) && !textFieldString3.Equals(empty))
								{
									firsttime = false;
									aftergameglobalscript.playerName = textFieldString3;
									aftergameglobalscript.totalScore = Mainrunscript.score;
								}
								else
								{
									keypressed = false;
								}
							}
						}
						else
						{
							if (i == 3)
							{
								// Same steps for the fourth entry.
								textFieldString = GUI.TextField(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2, Screen.height / 6), textFieldString);
								textFieldString4 = textFieldString;
								if (keypressed)
								{
									if (!textFieldString4.Equals(textFieldStringcopy) && !textFieldString4.Equals(empty))
									{
										firsttime = false;
										aftergameglobalscript.playerName = textFieldString4;
										aftergameglobalscript.totalScore = Mainrunscript.score;
									}
									else
									{
										keypressed = false;
									}
								}
							}
							else
							{
								if (i == 4)
								{
									// Same steps for the fifth entry.
									textFieldString = GUI.TextField(new Rect(Screen.width / 4, Screen.height / 2, Screen.width / 2, Screen.height / 6), textFieldString);
									textFieldString5 = textFieldString;
									if (keypressed)
									{
										if (!textFieldString5.Equals(textFieldStringcopy) && !textFieldString5.Equals(empty))
										{
											firsttime = false;
											aftergameglobalscript.playerName = textFieldString5;
											aftergameglobalscript.totalScore = Mainrunscript.score;
										}
										else
										{
											keypressed = false;
										}
									}
								}
							}
						}
					}
				}
			}
		}
		else
		{
			GUI.Label(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 10, Screen.width / 2, Screen.height / 10), "Your Score     " + Mainrunscript.score);
			// Each button saves the table before it leaves; without that call the new entry and
			// its name would not be stored.
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 15, Screen.height / 2 - Screen.height / 5, Screen.width / 5, Screen.height / 10), "Restart Game"))
			{
				saveUserPrefs();
				Application.LoadLevel("sleepyscene");
			}
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 15, Screen.height / 2, Screen.width / 5, Screen.height / 10), "Main Menu"))
			{
				saveUserPrefs();
				Application.LoadLevel("mainmenu");
			}
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 15, Screen.height / 2 + Screen.height / 5, Screen.width / 5, Screen.height / 10), "Quit"))
			{
				saveUserPrefs();
				Application.Quit();
			}
		}
	}
}
