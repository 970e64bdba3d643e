// Example: the components that no scene of the game holds (a bullet, an oblique near plane, a
// follower, a material offset), run by the engine stand-in. It does only the host's part: builds the
// objects, sets their public fields, runs frames, presses keys and prints what came out.
using System;
using System.Linq;
using UnityEngine;

// These are declared outside the builder so the code below can reach what it made. All stay null
// until Host.Load runs it.
GameObject bullet = null, player = null, camera = null;
FollowTransform follower = null;
OffsetScript offset = null;
Host.levels["components"] = () =>
{
	new GameObject("game").AddComponent<MainScript>();
	// The template is inactive, so the frame loop skips it. Each Instantiate below makes an active
	// copy that is awake at once and reaches Start on the next frame.
	bullet = new GameObject("bullet") { active = false };
	bullet.AddComponent<Enemybulletscript>();
	bullet.AddComponent<Collider>().size = new Vector3(0.5f, 0.5f, 0.5f);
	player = new GameObject("Player");
	player.transform.position = new Vector3(0, 1.5f, -3);
	player.AddComponent<Collider>();
	camera = new GameObject("camera");
	camera.transform.position = new Vector3(0, 5, 10);
	// Yaw 180 with 20 degrees of pitch makes forward (0, -sin 20, -cos 20), pointing down and
	// toward -z from z = 10.
	camera.transform.rotation = Quaternion.Euler(20, 180, 0);
	camera.AddComponent<Camera>();
	camera.AddComponent<ObliqueNear>().plane = new GameObject("water").transform;
	follower = new GameObject("follower").AddComponent<FollowTransform>();
	follower.targetTransform = player.transform;
	follower.faceForward = true;
	offset = new GameObject("offset").AddComponent<OffsetScript>();
	offset.mat = Enumerable.Range(0, 6).Select(i => new Material()).ToArray();
};
Host.Load("components");

enemyscript.angle = 90;
for (int shot = 1; shot <= 2; shot++)
{
	UnityEngine.Object.Instantiate(bullet, Vector3.zero, Quaternion.identity);
	for (int i = 0; i < 25; i++)
	{
		Host.Frame();
	}
	Console.WriteLine($"bullet {shot} at 90 degrees: Player's health {MainScript.playerhealth}, game over {robotscript.khatam}");
}

enemyscript.angle = 0;
var turning = (GameObject)UnityEngine.Object.Instantiate(bullet, Vector3.zero, Quaternion.identity);
// Press lasts one frame, but MainScript keeps leftkey set from that frame until a release, so left
// is held for all 30 frames.
Host.Press("left");
for (int i = 0; i < 30; i++)
{
	Host.Frame();
}
Console.WriteLine($"bullet at 0 degrees, left held 30 frames: {turning.transform.position}");
// MainScript's Update toggles pause and sets the time scale to 0. The second escape below sets it
// back to 1.
Host.Press("escape");
for (int i = 0; i < 30; i++)
{
	Host.Frame();
}
Console.WriteLine($"paused 30 frames: {turning.transform.position}");

// The point (1, 0, -2) lies at the height of water, whose transform stays at the origin. z/w is
// the point's normalized device depth.
Vector4 onPlane = camera.GetComponent<Camera>().projectionMatrix * (camera.GetComponent<Camera>().worldToCameraMatrix * new Vector4(1, 0, -2, 1));
Console.WriteLine($"a point on the oblique near plane: NDC z = {onPlane.z / onPlane.w:F3}");

player.transform.position = new Vector3(4, 0, 0);
player.transform.rotation = Quaternion.Euler(0, 90, 0);
Host.Press("escape");
for (int i = 0; i < 60; i++)
{
	Host.Frame();
}
Console.WriteLine($"follower: {follower.transform.position}, forward {follower.transform.forward}");
Console.WriteLine($"_QOffset.x on the sixth material: {offset.mat[5].GetVector("_QOffset").x:F2}");
