/*
 * Declares a MonoBehaviour that holds scene objects, textures, key flags, timers and six
 * GameObject arrays set in the inspector, plus static score, count, pause, health and hit values;
 * it defines no behaviour, as Main is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class Mainflyscript : MonoBehaviour
{
	public Vector3 starposition = Vector3.zero;
	
	public Vector3 shockposition = Vector3.zero;
	
	public GameObject background;
	
	public GameObject background1;
	
	public GameObject bird;
	
	public GameObject star;
	
	public GameObject shock;
	
	public GameObject backplane;
	
	public GUISkin myguiskin;
	
	public Texture2D aTexture;
	
	public Texture2D emptytexture;
	
	public Texture2D LeftTexture;
	
	public Texture2D RightTexture;
	
	public bool leftkey;
	
	public bool rightkey;
	
	public float createtime;
	
	public float firetime;
	
	public int anglecounter;
	
	public int anglecounter1;
	
	public int i;
	
	/// <summary>
	/// Every static field here is shared by all instances and outlives scene loads, so any code
	/// that reads them must reset them itself.
	/// </summary>
	[NonSerialized]
	public static int score;
	
	[NonSerialized]
	public static int starcount;
	
	[NonSerialized]
	public static int shockcount;
	
	[NonSerialized]
	public static bool pause;
	
	[NonSerialized]
	public static int playerhealth;
	
	[NonSerialized]
	public static bool hit;
	
	public GameObject[] holderArrayl1;
	
	public GameObject[] holderArrayl2;
	
	public GameObject[] holderArrayl3;
	
	public GameObject[] holderArrayr1;
	
	public GameObject[] holderArrayr2;
	
	public GameObject[] holderArrayr3;
	
	public virtual void Main()
	{
	}
}
