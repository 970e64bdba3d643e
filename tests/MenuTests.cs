/*
 * Each test loads a scene, drives it with Play commands, then checks the drawn items in
 * Host.drawn, the loaded level, object positions or the option statics.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu, help, options and every screen's music, as Play builds and runs them.
/// </summary>
public class MenuTests
{
	[Fact]
	public void TheMainMenuShowsItsTitleAndFiveButtonsThatGoWhereTheySay()
	{
		Game.Load("mainmenu");
		Game.Play("frames");
		// The first drawn item is a label, and the five buttons follow in this order.
		Assert.Equal(new[] { "button: New Game", "button: Options", "button: Stats", "button: Help & About", "button: Quit" }, Host.drawn.Skip(1));
		Assert.StartsWith("label: ", Host.drawn[0]);
		// Each button is clicked on a freshly loaded menu so earlier clicks don't carry over. Quit
		// is checked apart because it sets Host.quit and loads no level, and it needs a frame
		// after the click.
		foreach (var (button, level) in new[] { ("New Game", "sleepyscene"), ("Options", "optionsscene"), ("Stats", "scoremenuscene"), ("Help & About", "help&aboutscene") })
		{
			Game.Load("mainmenu");
			Game.Play("click " + button);
			Assert.Equal(level, Application.loadedLevelName);
		}
		Game.Load("mainmenu");
		Game.Play("click Quit", "frames");
		Assert.True(Host.quit);
	}

	[Fact]
	public void TheMenuBackdropScrollsAndRecyclesItsBlocksAndRoadPieces()
	{
		Game.Load("mainmenu");
		Game.Play("frames 300");
		// After 300 frames the 20 left blocks, sorted by z, start between -48.4 and -42.25, and
		// neighbours stay 5.3 to 5.76 apart. This shows recycled blocks keep their spacing.
		float[] left = Host.objects.Where(o => o.name == "sideblockleft(Clone)").Select(o => o.transform.position.z).OrderBy(z => z).ToArray();
		Assert.Equal(20, left.Length);
		Assert.InRange(left[0], -48.4f, -48 + 5.75f);
		Assert.All(left.Skip(1).Zip(left, (next, z) => next - z), gap => Assert.InRange(gap, 5.3f, 5.76f));
		float road1 = Game.Find("road1").position.z, road2 = Game.Find("road2").position.z;
		Assert.Equal(100, road1 - road2, 3);
	}

	[Fact]
	public void HelpShowsTheHelpTextAndTheAboutBlockAndEscapeReturnsToTheMenu()
	{
		Game.Load("help&aboutscene");
		string help = Game.Play("frames");
		Assert.Contains("label: Touch the middle portion of the screen to accelarate.", help);
		Assert.Contains("label: About", help);
		Assert.Contains("label: Version: 1.0.0", help);
		Game.Play("press escape");
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void OptionsTurnTheSoundOffAndOnAndSwitchTheModeAndEscapeReturnsToTheMenu()
	{
		// The statics are reset first because they keep whatever earlier tests left in them.
		optionsscript.soundoff = false;
		optionsscript.mode = 0;
		Game.Load("mainmenu");
		Assert.Contains("button: Sound: On", Game.Play("click Options", "frames"));
		Assert.Contains("button: Sound: Off", Game.Play("click Sound: On", "frames"));
		Assert.True(optionsscript.soundoff);
		// Mode 0 is labelled Classic Touch and mode 1 Accelerometer, and each click flips between
		// them.
		Assert.Contains("button: Mode: Accelerometer", Game.Play("click Mode: Classic Touch", "frames"));
		Assert.Equal(1, optionsscript.mode);
		Game.Play("click Sound: Off", "click Mode: Accelerometer");
		Assert.False(optionsscript.soundoff);
		Assert.Equal(0, optionsscript.mode);
		Game.Play("press escape");
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void EveryScreensMusicStopsWhenTheSoundIsOffAndPlaysAgainWhenItIsOn()
	{
		foreach (string level in new[] { "mainmenu", "sleepyscene", "aftergamescene", "optionsscene", "scoremenuscene", "help&aboutscene" })
		{
			Game.Load(level);
			// The false, true, false sequence turns the sound off and back on. Each frame's output
			// must start with the scene's music state.
			foreach (bool off in new[] { false, true, false })
			{
				optionsscript.soundoff = off;
				Assert.StartsWith($"[{level}] music {(off ? "off" : "on")}", Game.Play("frames"));
			}
		}
	}
}
