using UnityEngine;

/// <summary>
/// The game's six scenes, each built under the name the scripts load it by, with the objects and public
/// fields its scripts use. Skins and textures are blank placeholders, prefabs inactive templates.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.levels["mainmenu"] = () =>
		{
			var menu = Script<MenuScript>("menu", false);
			menu.myguiskin = new GUISkin();
			(menu.road1, menu.road2, menu.sideblockleft, menu.sideblockright) = Backdrop();
			Script<Aftersoundscript>("music", true);
		};
		Host.levels["sleepyscene"] = () =>
		{
			var run = Script<Mainrunscript>("run", true);
			run.myguiskin = new GUISkin();
			(run.road1, run.road2, run.sideblockleft, run.sideblockright) = Backdrop();
			run.LeftTexture = new Texture2D { name = "LeftTexture" };
			run.RightTexture = new Texture2D { name = "RightTexture" };
			// The car's lanes are x = -5.5, 0.5 and 6.5; the obstacles' -7, 0 and 7. A box hits the car
			// in its own lane and misses it in the next; the tanker's reaches the car at any height of
			// its bounce.
			run.car = Place("car", 0.5f, 0, -40);
			run.car.AddComponent<Collider>().size = new Vector3(2, 2, 4);
			run.car.AddComponent<CarScript>().explosion = Template("explosion");
			run.oiltanker = Obstacle("oiltanker", 0, 10, 100, new Vector3(4, 20, 8));
			run.fireobject = Place("fireobject", 0, 13, 100);
			run.sphere1 = Obstacle("sphere1", -7, 0, 20, new Vector3(4, 4, 4));
			run.sphere2 = Obstacle("sphere2", 7, 0, 20, new Vector3(4, 4, 4));
		};
		Host.levels["aftergamescene"] = () => Script<Aftermainscript>("aftergame", true).myguiskin = new GUISkin();
		Host.levels["help&aboutscene"] = () => Script<HelpandAboutScript>("help", true).myguiskin = new GUISkin();
		Host.levels["optionsscene"] = () =>
		{
			Script<optionsscript>("options", false).myguiskin = new GUISkin();
			Script<Aftersoundscript>("music", true);
		};
		Host.levels["scoremenuscene"] = () =>
		{
			Script<Scoremenuscript>("stats", false).myguiskin = new GUISkin();
			Script<Aftersoundscript>("music", true);
		};
	}

	/// <summary>Two road pieces 100 long, one after the other, and the side-block templates.</summary>
	private static (GameObject, GameObject, GameObject, GameObject) Backdrop() =>
		(Place("road1", 0, 0, 0), Place("road2", 0, 0, 100), Template("sideblockleft"), Template("sideblockright"));

	private static T Script<T>(string name, bool music) where T : MonoBehaviour
	{
		var o = new GameObject(name);
		if (music)
		{
			o.AddComponent<AudioSource>();
		}
		return o.AddComponent<T>();
	}

	private static GameObject Place(string name, float x, float y, float z)
	{
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	private static GameObject Template(string name) => new GameObject(name) { active = false };

	private static GameObject Obstacle(string name, float x, float y, float z, Vector3 size)
	{
		var o = Place(name, x, y, z);
		o.tag = "oiltanker";
		o.AddComponent<Collider>().size = size;
		return o;
	}
}
