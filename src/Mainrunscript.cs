/*
 * Runs an endless-road scene with a fixed set of objects: the road pieces, side blocks, oil tanker
 * and two spheres move toward negative z every frame, and each one is moved back to the far end
 * once it passes a threshold. Awake resets the static score, pause and hit flags and the end
 * timer. Start then lays out 20 side blocks per side. Update counts frames per real second and
 * keeps the music in step with optionsscript.soundoff. While unpaused, it either waits out
 * firetime once hit is set and then loads the after-game scene, or it adds score, turns tilt,
 * touch or arrow keys into timed lane changes and a boost flag, and moves the scenery. OnGUI draws
 * the score and lane textures, or a pause menu whose buttons clear pause and restore
 * Time.timeScale. All movement uses fixed steps per Update call, not Time.deltaTime.
 */
using System;
using UnityEngine;

[Serializable]
public class Mainrunscript : MonoBehaviour
{
	/// <summary>
	/// Spawn cursor for the left side blocks; Start advances its z by 5.75 for each block.
	/// </summary>
	public Vector3 leftposition = Vector3.zero;
	
	public Vector3 rightposition = Vector3.zero;
	
	public GameObject road1;
	
	public GameObject road2;
	
	public GameObject oiltanker;
	
	public GameObject car;
	
	public GameObject sideblockleft;
	
	public GameObject sideblockright;
	
	public GameObject fireobject;
	
	/// <summary>
	/// Boost flag; while it is true, Update moves the road, side blocks and tanker an extra 0.4 per
	/// frame.
	/// </summary>
	public bool upkey;
	
	/// <summary>
	/// fingerId of the touch that holds boost, or -1 when none; only that finger's Ended phase
	/// clears upkey.
	/// </summary>
	public int boostfinger;
	
	public bool leftkey;
	
	public bool rightkey;
	
	public bool godown;
	
	public bool goup;
	
	public GUISkin myguiskin;
	
	public GameObject sphere1;
	
	public GameObject sphere2;
	
	/// <summary>
	/// Lane index 0, 1 or 2, which maps to x -7, 0 or 7 when the spheres respawn.
	/// </summary>
	public int randsphere1;
	
	public int randsphere2;
	
	public bool moveleft;
	
	public bool moveright;
	
	/// <summary>
	/// Frames left in a lane change: 20 steps of 0.3 move the car 6 units sideways.
	/// </summary>
	public int moveleftcounter;
	
	public int moverightcounter;
	
	[NonSerialized]
	public static bool hit;
	
	[NonSerialized]
	public static int score;
	
	[NonSerialized]
	public static bool pause;
	
	public int i;
	
	/// <summary>
	/// Once hit is set, Update loads the after-game scene when Time.time passes createtime +
	/// firetime.
	/// </summary>
	[NonSerialized]
	public static float createtime;
	
	public float firetime;
	
	/// <summary>
	/// Frames counted in the last full real-time second; cyclesThisSecond is the running count for
	/// the current second.
	/// </summary>
	public int cps;
	
	public int cyclesThisSecond;
	
	public double lastCPSTime;
	
	public double MAX_CPS;
	
	public double MS_PER_FRAME;
	
	public double cycleStartTime;
	
	public double timeSinceStart;
	
	/// <summary>
	/// Latch that allows one lane change per tilt or side touch; it is cleared when a change starts
	/// and set again when tilt returns near centre or a touch ends.
	/// </summary>
	public bool firsttime;
	
	public Texture2D LeftTexture;
	
	public Texture2D RightTexture;
	
	public GameObject[] leftArray;
	
	public GameObject[] rightArray;
	
	/// <summary>
	/// The statics keep their values across scene loads, so they are cleared here before this
	/// scene's Update runs.
	/// </summary>
	public virtual void Awake()
	{
		score = 0;
		pause = false;
		hit = false;
		leftkey = false;
		rightkey = false;
		createtime = 0;
		// Delay in seconds between hit being seen and the scene change.
		firetime = (float) 0.5;
	}
	public virtual void Start()
	{
		i = 0;
		godown = true;
		goup = false;
		moveleft = false;
		moveright = false;
		moveleftcounter = 20;
		moverightcounter = 20;
		firsttime = true;
		boostfinger = -1;
		randsphere1 = -1;
		randsphere2 = -1;
		// The left blocks start at z -48 and the right ones at -52, the same thresholds Update
		// uses to recycle them, so each row begins exactly at its wrap point.
		leftposition.x = (float) -12.7;
		leftposition.y = (float) 2;
		leftposition.z = (float) -48;
		rightposition.x = (float) 12.7;
		rightposition.y = (float) 2;
		rightposition.z = (float) -52;
		cps = 0;
		cyclesThisSecond = 0;
		lastCPSTime = Time.realtimeSinceStartup;
		leftArray = new GameObject[20];
		rightArray = new GameObject[20];
		// With 19 gaps of 5.75, the left row spans z -48 to 61.25 and the right row spans -52 to
		// 57.25; the array order matches z order, which the recycling in Update relies on.
		for (i = 0; i < 20; i++)
		{
			leftArray[i] = (GameObject)Instantiate(sideblockleft, leftposition, Quaternion.Euler(90, 180, 0));
			rightArray[i] = (GameObject)Instantiate(sideblockright, rightposition, Quaternion.Euler(90, 0, 0));
			leftposition.z += (float) 5.75;
			rightposition.z += (float) 5.75;
		}
	}
	/// <summary>
	/// Only pausing is handled; after the app resumes, the game stays paused until Resume or
	/// Escape.
	/// </summary>
	public virtual void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus == true)
		{
			pause = true;
			Time.timeScale = (float) 0;
		}
	}
	public virtual void Update()
	{
		// realtimeSinceStartup ignores timeScale, so this counter keeps running while paused; the
		// frame on which the count rolls over is not itself counted.
		if (((Time.realtimeSinceStartup - lastCPSTime)) > 1)
		{
			lastCPSTime = Time.realtimeSinceStartup;
			cps = cyclesThisSecond;
			cyclesThisSecond = 0;
		}
		else
		{
			cyclesThisSecond++;
		}
		// When sound is on, playback restarts on any frame where the clip is not playing.
		if (optionsscript.soundoff == true)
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
		// Setting timeScale to 0 freezes Time.time but not Update, so the !pause check below is
		// what stops all movement.
		if (Input.GetKeyDown("escape"))
		{
			if (!pause)
			{
				pause = true;
				Time.timeScale = (float) 0;
			}
			else
			{
				pause = false;
				Time.timeScale = (float) 1;
			}
		}
		if (!pause)
		{
			// Once hit is set, the scene stops moving and score stops rising until the delay ends;
			// the script's object is then destroyed.
			if (hit == true)
			{
				if ((Time.time > (createtime + firetime)))
				{
					Application.LoadLevel("aftergamescene");
					Destroy(gameObject);
				}
			}
			else
			{
				score++;
				Vector3 position;
				// Both spheres respawn together, judged only by sphere1's z; at 0.5 per frame,
				// they travel from z 50 to below -50 in about 200 frames.
				if (sphere1.transform.position.z < -50)
				{
					position = sphere1.transform.position;
					position.z = 50;
					sphere1.transform.position = position;
					position = sphere2.transform.position;
					position.z = 50;
					sphere2.transform.position = position;
					// Random.value is in [0, 1], so this gives 0 to 2, or 3 when the value is
					// exactly 1; a 3 matches none of the branches below, and that sphere keeps its
					// previous x.
					randsphere1 = (int) (UnityEngine.Random.value*3);
					randsphere2 = (int) (UnityEngine.Random.value*3);
					// Equal lanes are split as 0 to 1, 1 to 2 and 2 to 1. For example, 1 and 1
					// become 1 and 2, which places the spheres at x 0 and 7.
					if (randsphere1 == randsphere2)
					{
						if (randsphere1 == 0)
						{
							randsphere2 = 1;
						}
						else
						{
							if (randsphere1 == 2)
							{
								randsphere2 = 1;
							}
							else
							{
								randsphere2 = 2;
							}
						}
					}
					if (randsphere1 == 0)
					{
						position = sphere1.transform.position;
						position.x = -7;
						sphere1.transform.position = position;
					}
					else
					{
						if (randsphere1 == 1)
						{
							position = sphere1.transform.position;
							position.x = 0;
							sphere1.transform.position = position;
						}
						else
						{
							if (randsphere1 == 2)
							{
								position = sphere1.transform.position;
								position.x = 7;
								sphere1.transform.position = position;
							}
						}
					}
					if (randsphere2 == 0)
					{
						position = sphere2.transform.position;
						position.x = -7;
						sphere2.transform.position = position;
					}
					else
					{
						if (randsphere2 == 1)
						{
							position = sphere2.transform.position;
							position.x = 0;
							sphere2.transform.position = position;
						}
						else
						{
							if (randsphere2 == 2)
							{
								position = sphere2.transform.position;
								position.x = 7;
								sphere2.transform.position = position;
							}
						}
					}
				}
				// y is pinned to 0 every frame, and the spheres move at a steady 0.5 per frame
				// that boost does not change.
				position = sphere1.transform.position;
				position.y = 0;
				sphere1.transform.position = position;
				position = sphere2.transform.position;
				position.y = 0;
				sphere2.transform.position = position;
				position = sphere1.transform.position;
				position.z -= (float) 0.5;
				sphere1.transform.position = position;
				position = sphere2.transform.position;
				position.z -= (float) 0.5;
				sphere2.transform.position = position;
				// In tilt mode, acceleration.x above 0.4 starts a right move and below -0.4 starts
				// a left move, each only if firsttime is set and the car is inside x -5.5 to 6.5.
				// Readings strictly between -0.13 and 0.2 re-arm firsttime. The first touch
				// controls boost.
				if (optionsscript.mode == 1)
				{
					if ((Input.acceleration.x <= (float) 0.4))
					{
						if ((Input.acceleration.x >= (float) -0.4))
						{
							if ((Input.acceleration.x < (float) 0.2))
							{
								if ((Input.acceleration.x > (float) -0.13))
								{
									firsttime = true;
								}
							}
						}
						else
						{
							if (firsttime == true)
							{
								if ((car.transform.position.x > (float) -5.5))
								{
									firsttime = false;
									moveleft = true;
								}
							}
						}
					}
					else
					{
						if (firsttime == true)
						{
							if ((car.transform.position.x < (float) 6.5))
							{
								firsttime = false;
								moveright = true;
							}
						}
					}
					if (Input.touchCount > 0)
					{
						var touch = Input.GetTouch(0);
						if (touch.phase == TouchPhase.Began)
						{
							upkey = true;
						}
						else
						{
							if (touch.phase == TouchPhase.Ended)
							{
								upkey = false;
							}
						}
					}
				}
				else
				{
					// Touch zones use integer screen fractions. With a width of 800, x below 200
					// steers left, x above 600 steers right, and x strictly between 200 and 600
					// starts boost. A touch at exactly 200 or 600 does nothing.
					if (Input.touchCount > 0)
					{
						for (int index = 0; index < Input.touchCount; index++)
						{
							var touch = Input.GetTouch(index);
							if (touch.phase == TouchPhase.Began)
							{
								if ((touch.position.x < (Screen.width/4)))
								{
									if (firsttime == true)
									{
										if ((car.transform.position.x > (float) -5.5))
										{
											firsttime = false;
											moveleft = true;
										}
									}
								}
								else
								{
									if ((touch.position.x > (Screen.width - (Screen.width/4))))
									{
										if (firsttime == true)
										{
											if ((car.transform.position.x < (float) 6.5))
											{
												firsttime = false;
												moveright = true;
											}
										}
									}
								}
								if ((touch.position.x > (Screen.width/4)))
								{
									if ((touch.position.x < (Screen.width - (Screen.width/4))))
									{
										boostfinger = touch.fingerId;
										upkey = true;
									}
								}
							}
							else
							{
								// Ending a touch in any zone re-arms firsttime, but only the
								// finger recorded in boostfinger can turn boost off.
								if (touch.phase == TouchPhase.Ended)
								{
									if ((touch.position.x < (Screen.width/4)))
									{
										firsttime = true;
									}
									else
									{
										if ((touch.position.x > (Screen.width - (Screen.width/4))))
										{
											firsttime = true;
										}
									}
									if ((touch.position.x > (Screen.width/4)))
									{
										if ((touch.position.x < (Screen.width - (Screen.width/4))))
										{
											firsttime = true;
										}
									}
									if (touch.fingerId == boostfinger)
									{
										boostfinger = -1;
										upkey = false;
									}
								}
							}
						}
					}
				}
				// Arrow keys ignore firsttime, so each press can start a change whenever the car
				// is within the x limits.
				if (Input.GetKeyDown("left"))
				{
					if ((car.transform.position.x > (float) -5.5))
					{
						moveleft = true;
					}
				}
				if (Input.GetKeyDown("right"))
				{
					if ((car.transform.position.x < (float) 6.5))
					{
						moveright = true;
					}
				}
				// The car yaws -2 degrees per frame while the counter is 20 to 11 and +2 while it
				// is 10 to 1, so the net rotation is zero. The frame on which the counter reaches
				// 0 only resets it, so a change lasts 21 frames. If moveleft and moveright are
				// both set, their x steps cancel.
				if (moveleft == true)
				{
					if (moveleftcounter > 0)
					{
						position = car.transform.position;
						position.x -= (float) 0.3;
						car.transform.position = position;
						if ((moveleftcounter > 10))
						{
							car.transform.Rotate((float) 0, (float) -2, (float) 0);
						}
						else
						{
							car.transform.Rotate((float) 0, (float) 2, (float) 0);
						}
						moveleftcounter--;
					}
					else
					{
						Debug.Log("car.transform.position.x *** = " + car.transform.position.x);
						moveleft = false;
						moveleftcounter = 20;
					}
				}
				if (moveright == true)
				{
					if (moverightcounter > 0)
					{
						position = car.transform.position;
						position.x += (float) 0.3;
						car.transform.position = position;
						if ((moverightcounter > 10))
						{
							car.transform.Rotate((float) 0, (float) 2, (float) 0);
						}
						else
						{
							car.transform.Rotate((float) 0, (float) -2, (float) 0);
						}
						moverightcounter--;
					}
					else
					{
						Debug.Log("car.transform.position.x ### = " + car.transform.position.x);
						moveright = false;
						moverightcounter = 20;
					}
				}
				if (Input.GetKeyDown("up"))
				{
					upkey = true;
				}
				if (Input.GetKeyUp("up"))
				{
					upkey = false;
				}
				// Setting rotation.z edits the raw quaternion component, not an Euler angle,
				// before the tanker jumps back to z 100.
				if (oiltanker.transform.position.z < -82)
				{
					Quaternion rotation = oiltanker.transform.rotation;
					rotation.z = 0;
					oiltanker.transform.rotation = rotation;
					position = oiltanker.transform.position;
					position.z = 100;
					oiltanker.transform.position = position;
				}
				// The tanker bobs between y 3 and 10 at 0.2 per frame. Because the goup check
				// follows in the same frame, a switch from down to up also moves it 0.2 back up on
				// that frame.
				if (godown == true)
				{
					position = oiltanker.transform.position;
					position.y -= (float) 0.2;
					oiltanker.transform.position = position;
					if (oiltanker.transform.position.y < (float) 3)
					{
						goup = true;
						godown = false;
					}
				}
				if (goup == true)
				{
					position = oiltanker.transform.position;
					position.y += (float) 0.2;
					oiltanker.transform.position = position;
					if (oiltanker.transform.position.y > (float) 10)
					{
						goup = false;
						godown = true;
					}
				}
				// A block past its threshold moves to 5.75 ahead of the previous block in the
				// array, with index 0 following index 19. For example, block 0 at -48.1 goes to
				// block 19's z + 5.75. This keeps the spacing even before every block moves back
				// 0.2.
				for (int index = 0; index < 20; index++)
				{
					if (leftArray[index].transform.position.z < -48)
					{
						position = leftArray[index].transform.position;
						if (index == 0)
						{
							position.z = leftArray[19].transform.position.z + (float) 5.75;
						}
						else
						{
							position.z = leftArray[index - 1].transform.position.z + (float) 5.75;
						}
						leftArray[index].transform.position = position;
					}
					if (rightArray[index].transform.position.z < -52)
					{
						position = rightArray[index].transform.position;
						if (index == 0)
						{
							position.z = rightArray[19].transform.position.z + (float) 5.75;
						}
						else
						{
							position.z = rightArray[index - 1].transform.position.z + (float) 5.75;
						}
						rightArray[index].transform.position = position;
					}
					position = leftArray[index].transform.position;
					position.z -= (float) 0.2;
					leftArray[index].transform.position = position;
					position = rightArray[index].transform.position;
					position.z -= (float) 0.2;
					rightArray[index].transform.position = position;
				}
				// The two road pieces stay 100 apart; whichever falls below -102 jumps to 100 past
				// the other.
				if (road1.transform.position.z < -102)
				{
					position = road1.transform.position;
					position.z = road2.transform.position.z + (float) 100;
					road1.transform.position = position;
				}
				if (road2.transform.position.z < -102)
				{
					position = road2.transform.position;
					position.z = road1.transform.position.z + (float) 100;
					road2.transform.position = position;
				}
				position = road1.transform.position;
				position.z -= (float) 0.2;
				road1.transform.position = position;
				position = road2.transform.position;
				position.z -= (float) 0.2;
				road2.transform.position = position;
				// Adding this step, the boost step and the fixed step below, the tanker turns 2.5
				// degrees and moves 0.8 per frame normally, and 3.5 degrees and 1.2 when boosted.
				oiltanker.transform.Rotate((float) -1, (float) 0, (float) 0);
				position = oiltanker.transform.position;
				position.z -= (float) 0.2;
				oiltanker.transform.position = position;
				// Boost raises the road and side-block speed from 0.2 to 0.6 per frame.
				if (upkey == true)
				{
					for (int index = 0; index < 20; index++)
					{
						position = leftArray[index].transform.position;
						position.z -= (float) 0.4;
						leftArray[index].transform.position = position;
						position = rightArray[index].transform.position;
						position.z -= (float) 0.4;
						rightArray[index].transform.position = position;
					}
					position = road1.transform.position;
					position.z -= (float) 0.4;
					road1.transform.position = position;
					position = road2.transform.position;
					position.z -= (float) 0.4;
					road2.transform.position = position;
					oiltanker.transform.Rotate((float) -1, (float) 0, (float) 0);
					position = oiltanker.transform.position;
					position.z -= (float) 0.4;
					oiltanker.transform.position = position;
				}
				oiltanker.transform.Rotate((float) -1.5, (float) 0, (float) 0);
				position = oiltanker.transform.position;
				position.z -= (float) 0.6;
				oiltanker.transform.position = position;
				// fireobject follows the tanker, 3 units above it.
				position = fireobject.transform.position;
				position.x = oiltanker.transform.position.x;
				position.y = oiltanker.transform.position.y + (float) 3;
				position.z = oiltanker.transform.position.z;
				fireobject.transform.position = position;
			}
		}
	}
	/// <summary>
	/// Font sizes scale with screen width; at 800 wide, buttons get 20 and labels get 22. These
	/// writes change the styles of the assigned skin itself.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = myguiskin;
		GUI.skin.button.fontSize = Screen.width/40;
		GUI.skin.label.fontSize = Screen.width/36;
		if (!pause)
		{
			GUI.Label(new Rect(Screen.width - (Screen.width/5), Screen.height/15, Screen.width/2, Screen.height/10), "Score : " + score.ToString());
			// The lane textures mark the left and right touch zones used in mode 0.
			if (optionsscript.mode == 0)
			{
				GUI.DrawTexture(new Rect(Screen.width/12, Screen.height - (Screen.height/3), Screen.width/11, Screen.width/11), LeftTexture);
				GUI.DrawTexture(new Rect(Screen.width - (Screen.width/6), Screen.height - (Screen.height/3), Screen.width/11, Screen.width/11), RightTexture);
			}
		}
		else
		{
			GUI.Label(new Rect((Screen.width/2) - (Screen.width/30), Screen.height/10, Screen.width/5, Screen.height/10), "Pause Menu");
			if (GUI.Button(new Rect((Screen.width/2) - (Screen.width/15), (Screen.height/2) - (Screen.height/5), Screen.width/5, Screen.height/10), "Resume"))
			{
				pause = false;
				Time.timeScale = (float) 1;
			}
			// The reloaded scene's Awake resets score and hit, so Restart starts a fresh run.
			if (GUI.Button(new Rect((Screen.width/2) - (Screen.width/15), Screen.height/2, Screen.width/5, Screen.height/10), "Restart"))
			{
				pause = false;
				Time.timeScale = (float) 1;
				Application.LoadLevel("sleepyscene");
			}
			// The scene change takes effect after this frame, so pause and timeScale are still
			// reset here.
			if (GUI.Button(new Rect((Screen.width/2) - (Screen.width/15), (Screen.height/2) + (Screen.height/5), Screen.width/5, Screen.height/10), "Main Menu"))
			{
				Application.LoadLevel("mainmenu");
				pause = false;
				Time.timeScale = (float) 1;
				robotscript.playing = false;
			}
		}
	}
	public virtual void Main()
	{
	}
}
