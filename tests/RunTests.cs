/*
 * Starts a run from the main menu in a chosen steering mode and checks the car's lane x, the
 * scrolling z of the road, blocks and tanker, the spheres, the score, the crash delay and the
 * pause menu. The scripted commands show each input command also advancing a frame, which the
 * scroll sums below count. Tests that must not crash lift the car out of reach first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The run, sleepyscene, started with New Game from the main menu as Play builds it.
/// </summary>
public class RunTests
{
	/// <summary>
	/// Tilt is levelled so a tilt left by an earlier test cannot steer this run.
	/// </summary>
	private static void NewGame(int mode)
	{
		optionsscript.mode = mode;
		Host.Tilt(0);
		Game.Load("mainmenu");
		Game.Play("click New Game");
	}

	private static float X => Game.Find("car").position.x;

	private static float Z(string name) => Game.Find(name).position.z;

	/// <summary>Moves the car out of every obstacle's reach.</summary>
	private static void LiftCar() => Game.Find("car").position = new Vector3(0.5f, 50, -40);

	[Fact]
	public void TheScoreCountsAPointAFrameAndClassicModeDrawsTheSteeringTextures()
	{
		NewGame(0);
		string run = Game.Play("frames 10");
		// The score is one point a frame, so ten frames give 10.
		Assert.Contains("label: Score : 10", run);
		Assert.Contains("texture: LeftTexture", run);
		Assert.Contains("texture: RightTexture", run);
		NewGame(1);
		Assert.DoesNotContain("texture:", Game.Play("frames 10"));
	}

	[Fact]
	public void ArrowsAndTouchesInTheOuterQuartersMoveTheCarOneLaneAndNotPastTheOuterLanes()
	{
		NewGame(0);
		// The lanes are -5.5, 0.5 and 6.5, and the car starts at 0.5. After nine frames it is
		// halfway to -5.5, at -2.5, and turned toward the move.
		Game.Play("press left", "frames 9");
		Assert.Equal(-2.5f, X, 3);
		Assert.True(Game.Find("car").rotation.y < -0.1f);
		// A second left press in the outer lane leaves the car at -5.5, and it straightens again.
		Game.Play("frames 11", "press left");
		Assert.Equal(-5.5f, X, 3);
		Assert.Equal(0, Game.Find("car").rotation.y, 3);
		Game.Play("touch 700 began", "touch 700 ended", "frames 20");
		Assert.Equal(0.5f, X, 3);
		// At 6.5 a right-quarter touch cannot move the car further.
		Game.Play("press right", "frames 20", "touch 700 began");
		Assert.Equal(6.5f, X, 3);
		Game.Play("touch 700 ended", "touch 100 began", "frames 20");
		Assert.Equal(0.5f, X, 3);
		// A middle touch held as finger 1 doesn't stop a left touch from moving the car a lane,
		// 0.5 to -5.5.
		Game.Play("touch 100 ended", "touch 400 began 1", "touch 100 began", "frames 20");
		Assert.Equal(-5.5f, X, 3);
	}

	[Fact]
	public void InAccelerometerModeATiltChangesLaneOnceUntilLevelAgainAndATapBoosts()
	{
		NewGame(1);
		// The arrow still moves the car to -5.5. One right tilt brings it back a single lane to
		// 0.5, and forty more frames at that tilt move it no further.
		Game.Play("press left", "frames 20", "tilt 0.5", "frames 40");
		Assert.Equal(0.5f, X, 3);
		Game.Play("tilt 0", "tilt 0.5", "frames 20");
		Assert.Equal(6.5f, X, 3);
		Game.Play("tilt 0");
		float road = Z("road1");
		// One tap frame moves the road 0.6, the boosted step.
		Game.Play("touch 400 began");
		Assert.Equal(road - 0.6f, Z("road1"), 3);
		// A left tilt from 6.5 moves the car one lane to 0.5, and the middle tap that follows
		// leaves the lane alone.
		Game.Play("touch 400 ended", "tilt -0.5", "frames 20", "touch 400 began", "touch 400 ended", "frames 20");
		Assert.Equal(0.5f, X, 3);
	}

	[Fact]
	public void BoostTriplesTheScrollOfRoadBlocksAndTankerWhileUpIsHeldOrTheMiddleTouched()
	{
		NewGame(0);
		Game.Play("frames");
		Transform block = Host.objects.Where(o => o.name == "sideblockright(Clone)").ElementAt(10).transform;
		float road = Z("road1"), tanker = Z("oiltanker"), side = block.position.z;
		// The press and nine frames make ten boosted frames at 0.6 each, so the road and the block
		// move 6.
		Game.Play("press up", "frames 9");
		Assert.Equal(road - 6, Z("road1"), 3);
		Assert.Equal(side - 6, block.position.z, 3);
		Assert.Equal(tanker - 12, Z("oiltanker"), 3);
		Game.Play("release up", "touch 400 began", "frames 8", "touch 400 ended", "frames 10");
		// Release is one frame at 0.2. Touch-began plus eight frames are nine boosted frames at
		// 0.6. Touch-ended plus ten frames are eleven at 0.2.
		Assert.Equal(road - 6 - 0.2f - 0.6f * 9 - 0.2f * 11, Z("road1"), 3);
		road = Z("road1");
		// Boost lasts while finger 1 is down, even as another touch begins and ends: three frames
		// at 0.6. Ending finger 1 gives eleven frames at 0.2.
		Game.Play("touch 400 began 1", "touch 100 began", "touch 100 ended", "touch 700 ended 1", "frames 10");
		Assert.Equal(road - 0.6f * 3 - 0.2f * 11, Z("road1"), 3);
	}

	[Fact]
	public void SpheresComeDownTheRoadAndPastMinusFiftyGoBackToFiftyInTwoLanes()
	{
		NewGame(0);
		LiftCar();
		// With the car lifted, sphere1 reaches -50.5 after 141 frames. On the next frame both
		// spheres move to 49.5, in different lanes.
		Game.Play("frames 141");
		Assert.Equal(-50.5f, Z("sphere1"));
		Game.Play("frames");
		Assert.Equal(49.5f, Z("sphere1"));
		Assert.Equal(49.5f, Z("sphere2"));
		Assert.NotEqual(Game.Find("sphere1").position.x, Game.Find("sphere2").position.x);
	}

	[Fact]
	public void TheTwoSpheresNeverShareALane()
	{
		NewGame(0);
		LiftCar();
		for (int i = 0; i < 200; i++)
		{
			// Pushing sphere1 past -51 each frame makes the spheres pick lanes again every frame,
			// so 200 frames test 200 picks among -7, 0 and 7.
			Game.Find("sphere1").position = new Vector3(0, 0, -51);
			Host.Frame();
			float one = Game.Find("sphere1").position.x, two = Game.Find("sphere2").position.x;
			Assert.Contains(one, new[] { -7f, 0, 7 });
			Assert.Contains(two, new[] { -7f, 0, 7 });
			Assert.NotEqual(one, two);
		}
	}

	[Fact]
	public void TheTankerBouncesTowardTheCarUnderItsFireAndGoesBackToAHundredAsRoadAndBlocksRecycle()
	{
		NewGame(0);
		LiftCar();
		float low = 100, high = 0;
		for (int i = 0; i < 520; i++)
		{
			// If the tanker starts a frame below -82, it ends that frame at 99.2. Otherwise it
			// moves 0.8 toward the car. The fire stays 3 units above it.
			float z = Z("oiltanker");
			Host.Frame();
			Vector3 tanker = Game.Find("oiltanker").position;
			low = System.Math.Min(low, tanker.y);
			high = System.Math.Max(high, tanker.y);
			Assert.Equal(tanker.y + 3, Game.Find("fireobject").position.y, 3);
			Assert.Equal(z < -82 ? 99.2f : z - 0.8f, tanker.z, 3);
		}
		// Over 520 frames the tanker's height swings between about 3 and about 10.
		Assert.InRange(low, 2.9f, 3.1f);
		Assert.InRange(high, 10, 10.3f);
		Assert.Equal(100, Z("road1") - Z("road2"), 3);
		Assert.All(Host.objects.Where(o => o.name.StartsWith("sideblock") && o.active), o => Assert.InRange(o.transform.position.z, -52.2f, 70));
	}

	[Fact]
	public void TouchingAnOilTankerExplodesTheCarStopsTheScoreAndLoadsTheResultHalfASecondLater()
	{
		NewGame(0);
		Game.Play("frames 10");
		// After ten frames, sphere1 is placed in the middle lane just ahead of the car. The next
		// frame hits, so the score stops at 11.
		Game.Find("sphere1").position = new Vector3(0, 0, -36.5f);
		Game.Play("frames");
		Assert.True(Mainrunscript.hit);
		Assert.Equal(new Vector3(0.5f, 2, -42), Game.Find("explosion(Clone)").position);
		// Thirty frames after the hit the run is still loaded, and two more frames load the
		// result.
		Game.Play("frames 29");
		Assert.Equal("sleepyscene", Application.loadedLevelName);
		Assert.Equal(11, Mainrunscript.score);
		Game.Play("frames 2");
		Assert.Equal("aftergamescene", Application.loadedLevelName);
		Assert.Contains("label: Your Score     11", Game.Play("frames"));
	}

	[Fact]
	public void TheCrashDelayWaitsWhileTheRunIsPaused()
	{
		NewGame(0);
		Game.Find("sphere1").position = new Vector3(0, 0, -36.5f);
		// The sixty paused frames don't count toward the delay. After resuming, 28 frames still
		// aren't enough, and three more load the result.
		Game.Play("frames", "press escape", "frames 60");
		Assert.True(Mainrunscript.hit);
		Assert.Equal("sleepyscene", Application.loadedLevelName);
		Game.Play("press escape", "frames 28");
		Assert.Equal("sleepyscene", Application.loadedLevelName);
		Game.Play("frames 3");
		Assert.Equal("aftergamescene", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeOrTheAppPausingFreezesTheRunUnderThePauseMenuWhoseButtonsDoWhatTheySay()
	{
		NewGame(0);
		Game.Play("frames 5");
		Game.Play("press escape", "frames 10");
		// While paused, only the menu is drawn and the score stays at 5.
		Assert.Equal(new[] { "label: Pause Menu", "button: Resume", "button: Restart", "button: Main Menu" }, Host.drawn);
		Assert.Equal(5, Mainrunscript.score);
		// Escape resumes for one scoring frame, then the app pause freezes the run again.
		Game.Play("press escape", "appause", "frames 10");
		Assert.Equal(6, Mainrunscript.score);
		Game.Play("click Resume", "frames 4");
		Assert.Equal(10, Mainrunscript.score);
		Game.Play("press escape", "click Restart", "frames");
		Assert.Equal(1, Mainrunscript.score);
		Game.Play("press escape", "click Main Menu");
		Assert.Equal("mainmenu", Application.loadedLevelName);
		// Leaving by Main Menu must leave Time.timeScale at 1, or the menu would run frozen.
		Assert.Equal(1, Time.timeScale);
	}
}
