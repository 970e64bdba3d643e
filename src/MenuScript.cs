/// <summary>
/// Runs the main menu scene. It lays out rows of left and right side blocks and two road pieces,
/// and scrolls them all toward negative z every frame. Any piece that passes a cutoff is recycled
/// ahead of the others, so the scenery appears endless. OnGUI draws a title and five buttons sized
/// from the screen, and each button switches scene or quits. Awake and Start reset the static
/// settings that other scenes read.
/// </summary>
[System.Serializable]
public class MenuScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUISkin myguiskin;

	public UnityEngine.Vector3 position = UnityEngine.Vector3.zero;

	public UnityEngine.Vector3 sphereposition = UnityEngine.Vector3.zero;

	public UnityEngine.Vector3 collectibleposition = UnityEngine.Vector3.zero;

	public UnityEngine.Vector3 obstacleposition = UnityEngine.Vector3.zero;

	public UnityEngine.Vector3 rotation = UnityEngine.Vector3.zero;

	public UnityEngine.Vector3 leftposition = UnityEngine.Vector3.zero;

	public UnityEngine.Vector3 rightposition = UnityEngine.Vector3.zero;

	public UnityEngine.GameObject cylinder;

	public UnityEngine.GameObject cube;

	public UnityEngine.GameObject obstacle1;

	public UnityEngine.GameObject obstacle2;

	public UnityEngine.GameObject pipe;

	public UnityEngine.GameObject clone;

	public UnityEngine.GameObject collectible;

	[System.NonSerialized]
	public static int collectibleangle;

	public int counterleft;

	public int counterright;

	public int timecounter;

	public int i;

	[System.NonSerialized]
	public static bool activate;

	public int randvalue;

	public float timevar;

	public bool create;

	public int coincounter;

	[System.NonSerialized]
	public static int coinswrap;

	[System.NonSerialized]
	public static bool soundoff;

	[System.NonSerialized]
	public static int mode;

	public UnityEngine.GameObject sideblockleft;

	public UnityEngine.GameObject sideblockright;

	public UnityEngine.GameObject road1;

	public UnityEngine.GameObject road2;

	public UnityEngine.GameObject[] leftArray;

	public UnityEngine.GameObject[] rightArray;

	/// <summary>
	/// Awake runs before Start, so the statics hold 5, false, false and 0 before Start. Start then
	/// sets coinswrap and activate again.
	/// </summary>
	public void Awake()
	{
		MenuScript.coinswrap = 5;
		MenuScript.activate = false;
		MenuScript.soundoff = false;
		MenuScript.mode = 0;
	}

	public void Start()
	{
		robotscript.playing = false;
		this.coincounter = 0;
		this.timevar = 0;
		this.create = true;
		this.counterleft = 0;
		this.counterright = 0;
		this.position.x = 0;
		this.position.y = 0;
		this.position.z = 15;
		this.sphereposition.x = 0;
		this.sphereposition.y = -1;
		this.sphereposition.z = -4.5f;
		this.obstacleposition.x = 0;
		this.obstacleposition.y = 0;
		this.obstacleposition.z = 15;
		this.collectibleposition.x = 0;
		this.collectibleposition.y = 0;
		this.collectibleposition.z = 15;
		this.rotation.x = 90f;
		MenuScript.coinswrap = 5;
		this.timecounter = 0;
		MenuScript.activate = false;
		this.leftposition.x = -12.7f;
		this.leftposition.y = 2;
		this.leftposition.z = -48;
		this.rightposition.x = 12.7f;
		this.rightposition.y = 2;
		this.rightposition.z = -52;
		// Each array holds 20 blocks spaced 5.75 apart along z. The left blocks span -48 to 61.25
		// and the right blocks span -52 to 57.25. Update relies on exactly 20 blocks sitting at
		// indices 0 to 19.
		this.leftArray = new UnityEngine.GameObject[20];
		this.rightArray = new UnityEngine.GameObject[20];
		this.i = 0;
		while (this.i < 20)
		{
			this.leftArray[this.i] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.sideblockleft, this.leftposition, UnityEngine.Quaternion.Euler(90, 180, 0));
			this.rightArray[this.i] = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.sideblockright, this.rightposition, UnityEngine.Quaternion.Euler(90, 0, 0));
			this.leftposition.z = this.leftposition.z + 5.75f;
			this.rightposition.z = this.rightposition.z + 5.75f;
			this.i++;
		}
	}

	public void Update()
	{
		this.timecounter++;
		this.i = 0;
		while (this.i < 20)
		{
			// A left block past -48 is moved to 5.75 beyond its predecessor in the array, and
			// block 0 follows block 19, so the array behaves as a ring.
			if (this.leftArray[this.i].transform.position.z < -48)
			{
				if (this.i == 0)
				{
					UnityEngine.Vector3 leftWrapped = this.leftArray[this.i].transform.position;
					leftWrapped.z = this.leftArray[19].transform.position.z + 5.75f;
					this.leftArray[this.i].transform.position = leftWrapped;
				}
				else
				{
					UnityEngine.Vector3 leftFollowed = this.leftArray[this.i].transform.position;
					// Block i-1 has already moved this frame, and this block moves below, so the
					// 5.75 gap holds exactly. Block 19 has not moved yet when block 0 wraps, but
					// both shift by 0.4 before the frame ends, which gives the same gap.
					leftFollowed.z = this.leftArray[this.i - 1].transform.position.z + 5.75f;
					this.leftArray[this.i].transform.position = leftFollowed;
				}
			}
			// Right blocks wrap the same way, but at -52, which matches their start row being
			// offset by 4.
			if (this.rightArray[this.i].transform.position.z < -52)
			{
				if (this.i == 0)
				{
					UnityEngine.Vector3 rightWrapped = this.rightArray[this.i].transform.position;
					rightWrapped.z = this.rightArray[19].transform.position.z + 5.75f;
					this.rightArray[this.i].transform.position = rightWrapped;
				}
				else
				{
					UnityEngine.Vector3 rightFollowed = this.rightArray[this.i].transform.position;
					rightFollowed.z = this.rightArray[this.i - 1].transform.position.z + 5.75f;
					this.rightArray[this.i].transform.position = rightFollowed;
				}
			}
			// Every block moves 0.4 units toward negative z per frame, so the scroll speed depends
			// on the frame rate.
			UnityEngine.Vector3 leftMoved = this.leftArray[this.i].transform.position;
			leftMoved.z = this.leftArray[this.i].transform.position.z - 0.4f;
			this.leftArray[this.i].transform.position = leftMoved;
			UnityEngine.Vector3 rightMoved = this.rightArray[this.i].transform.position;
			rightMoved.z = this.rightArray[this.i].transform.position.z - 0.4f;
			this.rightArray[this.i].transform.position = rightMoved;
			this.i++;
		}
		// The two road pieces leapfrog: one that falls below -102 is placed 100 ahead of the
		// other, so they alternate as a strip with a 100 unit stride.
		if (this.road1.transform.position.z < -102)
		{
			UnityEngine.Vector3 road1Wrapped = this.road1.transform.position;
			road1Wrapped.z = this.road2.transform.position.z + 100;
			this.road1.transform.position = road1Wrapped;
		}
		if (this.road2.transform.position.z < -102)
		{
			UnityEngine.Vector3 road2Wrapped = this.road2.transform.position;
			road2Wrapped.z = this.road1.transform.position.z + 100;
			this.road2.transform.position = road2Wrapped;
		}
		UnityEngine.Vector3 road1Moved = this.road1.transform.position;
		road1Moved.z = this.road1.transform.position.z - 0.4f;
		this.road1.transform.position = road1Moved;
		UnityEngine.Vector3 road2Moved = this.road2.transform.position;
		road2Moved.z = this.road2.transform.position.z - 0.4f;
		this.road2.transform.position = road2Moved;
	}

	public void OnGUI()
	{
		// Applies the skin on each GUI pass and scales fonts with screen width using integer
		// division. At 800 pixels wide, buttons use size 20 and labels use size 22.
		UnityEngine.GUI.skin = this.myguiskin;
		UnityEngine.GUI.skin.button.fontSize = UnityEngine.Screen.width / 40;
		UnityEngine.GUI.skin.label.fontSize = UnityEngine.Screen.width / 36;
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 18, UnityEngine.Screen.height / 20, UnityEngine.Screen.width / 5, UnityEngine.Screen.height / 10), "Burning Car");
		// All buttons share x = width/2 - width/12 and a size of width/5 by height/10. On an
		// 800x600 screen that gives x 334, a 160 by 60 box, and New Game at y 85.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 12, UnityEngine.Screen.height / 7, UnityEngine.Screen.width / 5, UnityEngine.Screen.height / 10), "New Game"))
		{
			// Loads the game scene by name. GUI.Button returns true only on the frame the button
			// is clicked.
			UnityEngine.Application.LoadLevel("sleepyscene");
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 12, UnityEngine.Screen.height / 7 + (UnityEngine.Screen.height / 7), UnityEngine.Screen.width / 5, UnityEngine.Screen.height / 10), "Options"))
		{
			// Copies the options scene's static settings into this class before opening that
			// scene.
			MenuScript.soundoff = optionsscript.soundoff;
			MenuScript.mode = optionsscript.mode;
			UnityEngine.Application.LoadLevel("optionsscene");
		}
		// Lower rows step down by multiples of height/7 plus small extra gaps. At 600 pixels high,
		// Stats lands at y 261, Help & About at 348 and Quit at 442.
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 12, UnityEngine.Screen.height / 7 + (UnityEngine.Screen.height * 2 / 7) + UnityEngine.Screen.height / 120, UnityEngine.Screen.width / 5, UnityEngine.Screen.height / 10), "Stats"))
		{
			UnityEngine.Application.LoadLevel("scoremenuscene");
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 12, UnityEngine.Screen.height / 7 + (UnityEngine.Screen.height * 3 / 7) + UnityEngine.Screen.height / 90, UnityEngine.Screen.width / 5, UnityEngine.Screen.height / 10), "Help & About"))
		{
			UnityEngine.Application.LoadLevel("help&aboutscene");
		}
		if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 12, UnityEngine.Screen.height / 7 + (UnityEngine.Screen.height * 4 / 7) + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 5, UnityEngine.Screen.height / 10), "Quit"))
		{
			UnityEngine.Application.Quit();
		}
	}
}
