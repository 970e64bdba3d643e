/*
 * These xUnit facts cover the components that no scene holds. Build replaces the components level
 * each time with MainScript, whose Awake resets pause, keys and health, an inactive bullet
 * template, and whatever the fact adds. Fire sets the static angle before copying that template.
 * Statics that Awake does not reset, such as robotscript's fields and Time.timeScale, carry over
 * between facts.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The components that no scene of the game holds, in a level of their own with MainScript.
/// </summary>
public class ComponentTests
{
	private static GameObject bullet;

	private static void Build(Action more)
	{
		Host.levels["components"] = () =>
		{
			new GameObject("game").AddComponent<MainScript>();
			bullet = new GameObject("bullet") { active = false };
			bullet.AddComponent<Enemybulletscript>();
			bullet.AddComponent<Collider>().size = new Vector3(0.5f, 0.5f, 0.5f);
			more();
		};
		Game.Load("components");
	}

	private static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Host.Frame();
		}
	}

	private static Transform Fire(int angle)
	{
		enemyscript.angle = angle;
		return ((GameObject)UnityEngine.Object.Instantiate(bullet, Vector3.zero, Quaternion.identity)).transform;
	}

	[Fact]
	public void APlayerHitByTwoBulletsEndsTheGame()
	{
		Build(() => new GameObject("Player").AddComponent<Collider>().transform.position = new Vector3(0, 1.5f, -3));
		robotscript.khatam = false;
		// Awake leaves robotscript alone, so the fact sets its own start. Counter starts at 7 so
		// that the 0 expected below comes from the hit.
		robotscript.counter = 7;
		Fire(90);
		Frames(25);
		Assert.True(robotscript.hit);
		Assert.Equal(0, robotscript.counter);
		// This is 100 from Awake less one 50-point hit. The second bullet brings it to 0.
		Assert.Equal(50, MainScript.playerhealth);
		Assert.False(robotscript.khatam);
		Fire(90);
		Frames(25);
		Assert.Equal(0, MainScript.playerhealth);
		Assert.True(robotscript.khatam);
	}

	[Fact]
	public void ABulletCirclesTheAxisTurnsWhileAKeyIsHeldStandsStillWhilePausedAndGoesPastMinusTen()
	{
		Build(() => { });
		Transform shot = Fire(0);
		Host.Frame();
		// One frame after firing at angle 0, the bullet is 1.5 out on x and 0.15 along -z.
		Assert.Equal(new Vector3(1.5f, 0, -0.15f), shot.position);
		Host.Press("left");
		Frames(15);
		Host.Release("left");
		Host.Press("right");
		Frames(5);
		Host.Release("right");
		Frames(5);
		// Left is held for 15 frames and right for 5, because the left key-up and the right
		// key-down land in the same frame. The expected 20 degrees uses 3.14 for pi.
		float radians = 20 * 3.14f / 180;
		Assert.Equal(1.5f * MathF.Cos(radians), shot.position.x, 4);
		Assert.Equal(1.5f * MathF.Sin(radians), shot.position.y, 4);
		Host.Press("escape");
		Frames(10);
		// 26 moving frames of 0.15 give -3.9, and the 10 paused frames add nothing.
		Assert.Equal(-3.9f, shot.position.z, 4);
		Assert.Equal(0, Time.timeScale);
		Host.Press("escape");
		Frames(40);
		// 40 more frames make 66 moves, so z = -9.9. The 67th frame takes it to -10.05, and the
		// bullet leaves Host.objects at the end of that frame.
		Assert.Contains(shot.gameObject, Host.objects);
		Host.Frame();
		Assert.DoesNotContain(shot.gameObject, Host.objects);
	}

	[Fact]
	public void ObliqueNearMakesTheHorizontalPlaneThroughPlaneTheNearPlane()
	{
		Camera camera = null;
		Build(() =>
		{
			camera = new GameObject("camera").AddComponent<Camera>();
			camera.transform.position = new Vector3(0, 5, 10);
			camera.transform.rotation = Quaternion.Euler(20, 180, 0);
			var plane = new GameObject("plane").transform;
			plane.position = new Vector3(3, 1, -5);
			plane.rotation = Quaternion.Euler(40, 0, 0);
			camera.gameObject.AddComponent<ObliqueNear>().plane = plane;
		});
		Host.Frame();
		Vector4 Clip(float y) => camera.projectionMatrix * (camera.worldToCameraMatrix * new Vector4(1, y, -2, 1));
		// NDC z = -1 is the near plane of the OpenGL-style projection. The point at y = 1, the
		// plane's height, lands on it even though the plane's transform is tilted 40 degrees.
		Assert.Equal(-1, Clip(1).z / Clip(1).w, 4);
		Assert.True(Clip(0).z / Clip(0).w > -1);
		Matrix4x4 first = camera.projectionMatrix;
		camera.transform.rotation = Quaternion.Euler(20, 180, 30);
		Host.Frame();
		camera.transform.rotation = Quaternion.Euler(20, 180, 0);
		Host.Frame();
		// After a rolled frame and a return to the first pose, all 16 entries must match the first
		// matrix. So each OnPreCull's result depends only on the current pose.
		for (int i = 0; i < 16; i++)
		{
			Assert.Equal(first[i], camera.projectionMatrix[i], 4);
		}
	}

	[Fact]
	public void FollowTransformTakesTheTargetsPositionAndItsForwardWhenFacingForward()
	{
		FollowTransform follower = null;
		Build(() =>
		{
			follower = new GameObject("follower").AddComponent<FollowTransform>();
			follower.targetTransform = new GameObject("target").transform;
			follower.faceForward = true;
		});
		follower.targetTransform.position = new Vector3(4, 0, 2);
		follower.targetTransform.rotation = Quaternion.Euler(0, 90, 0);
		Host.Frame();
		Assert.Equal(new Vector3(4, 0, 2), follower.transform.position);
		Assert.Equal(1, follower.transform.forward.x, 4);
		follower.faceForward = false;
		follower.targetTransform.rotation = Quaternion.identity;
		Host.Frame();
		// With faceForward off, the follower is expected to keep the rotation it last took.
		Assert.Equal(1, follower.transform.forward.x, 4);
	}

	[Fact]
	public void OffsetGoesBackAndForthBetweenMinusTenAndTenOnAllSixMaterialsUnlessPaused()
	{
		OffsetScript offset = null;
		Build(() =>
		{
			offset = new GameObject("offset").AddComponent<OffsetScript>();
			offset.mat = Enumerable.Range(0, 6).Select(i => new Material()).ToArray();
		});
		var seen = Enumerable.Range(0, 300).Select(i =>
		{
			Host.Frame();
			Assert.Single(offset.mat.Select(m => m.GetVector("_QOffset")).Distinct());
			return offset.mat[5].GetVector("_QOffset").x;
		}).ToList();
		Assert.InRange(seen.Max(), 10, 10.2f);
		Assert.InRange(seen.Min(), -10.2f, -10);
		Assert.Equal(0.2f, seen[150] - seen[151], 4);
		Host.Press("escape");
		Host.Frame();
		Vector4 paused = offset.mat[0].GetVector("_QOffset");
		Frames(5);
		Assert.Equal(paused, offset.mat[0].GetVector("_QOffset"));
	}
}
