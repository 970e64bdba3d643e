/*
 * Seeds the five-slot high-score table in PlayerPrefs under the keys "Usernamerun" and "scorerun"
 * plus the slot number, sets the run's static score, loads the after-game scene and drives it with
 * scripted commands. Each test then reads the table back or checks what was drawn. One test starts
 * Play.dll as two separate processes that share a PlayerPrefs file, to show that the table
 * outlives a process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The high-score table after a run, kept in PlayerPrefs, and the stats screen that reads it.
/// </summary>
public class HighScoreTests
{
	/// <summary>
	/// Names slots 1 to 5 P1 to P5. The scores array needs at least five entries, or this throws.
	/// </summary>
	private static void Table(params int[] scores)
	{
		for (int slot = 1; slot <= 5; slot++)
		{
			PlayerPrefs.SetString("Usernamerun" + slot, "P" + slot);
			PlayerPrefs.SetInt("scorerun" + slot, scores[slot - 1]);
		}
	}

	/// <summary>
	/// Sets the run's score, loads the after-game scene and returns what a single frames command
	/// prints there.
	/// </summary>
	private static string AfterRun(int score)
	{
		Mainrunscript.score = score;
		Game.Load("aftergamescene");
		return Game.Play("frames");
	}

	/// <summary>
	/// Gives the table as name:score pairs in slot order, for example "P1:90 P2:70 P3:50 P4:30
	/// P5:10".
	/// </summary>
	private static string Saved() => string.Join(" ", Enumerable.Range(1, 5).Select(slot => PlayerPrefs.GetString("Usernamerun" + slot) + ":" + PlayerPrefs.GetInt("scorerun" + slot)));

	[Fact]
	public void ARunThatBeatsASlotTakesItWithTheNameEnteredAndMainMenuSavesTheTable()
	{
		// A score of 60 beats slot 3 (50) but not slot 2 (70), so Zed lands in slot 3. The lower
		// entries shift down and P5:10 drops off, which the last assertion checks after Main Menu.
		Table(90, 70, 50, 30, 10);
		string screen = AfterRun(60);
		Assert.Contains("label: Your Score     60", screen);
		Assert.Contains("field: Enter your name for high score", screen);
		Game.Play("type Zed", "click Continue");
		Assert.Equal("Zed", aftergameglobalscript.playerName);
		Assert.Equal(60, aftergameglobalscript.totalScore);
		Assert.Contains("button: Main Menu", Game.Play("frames"));
		Game.Play("click Main Menu");
		Assert.Equal("mainmenu", Application.loadedLevelName);
		Assert.Equal("P1:90 P2:70 Zed:60 P3:50 P4:30", Saved());
	}

	[Fact]
	public void AScoreTakesTheFirstSlotItStrictlyBeatsOrGoesStraightToTheButtons()
	{
		// 100 beats slot 1 and takes it. 50 only ties slot 3, so it goes to slot 4, the first
		// score it strictly beats. 10 ties slot 5 and beats nothing, so no name field appears.
		Table(90, 70, 50, 30, 10);
		AfterRun(100);
		Game.Play("type Top", "click Continue", "click Restart Game");
		Assert.Equal("sleepyscene", Application.loadedLevelName);
		Assert.Equal("Top:100 P1:90 P2:70 P3:50 P4:30", Saved());
		Table(90, 70, 50, 30, 10);
		AfterRun(50);
		Game.Play("type Eve", "click Continue", "click Main Menu");
		Assert.Equal("P1:90 P2:70 P3:50 Eve:50 P4:30", Saved());
		Table(90, 70, 50, 30, 10);
		string nowhere = AfterRun(10);
		Assert.DoesNotContain("field:", nowhere);
		Assert.Contains("button: Restart Game", Game.Play("frames"));
	}

	[Fact]
	public void ContinueIsRefusedWhileTheFieldHoldsThePromptOrNothing()
	{
		// 20 beats slot 5's 10, so the field appears. Continue has no effect on the prompt text or
		// on an empty field, and a typed name leads to the buttons.
		Table(90, 70, 50, 30, 10);
		AfterRun(20);
		Assert.Contains("field: Enter your name for high score", Game.Play("click Continue", "frames"));
		Assert.Contains("field: ", Game.Play("type", "click Continue", "frames"));
		Assert.Contains("button: Quit", Game.Play("type Ann", "click Continue", "frames"));
	}

	[Fact]
	public void TheTableOneRunOfPlaySavesIsReadByTheNextAndShownInStats()
	{
		// Both processes get this file through PLAYERPREFS_FILE, so the second reads what the
		// first saved.
		string file = Path.GetTempFileName();
		string Play(string commands)
		{
			var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Play.dll")) { RedirectStandardInput = true, RedirectStandardOutput = true };
			start.Environment["PLAYERPREFS_FILE"] = file;
			using var play = Process.Start(start);
			play.StandardInput.Write(commands);
			play.StandardInput.Close();
			// Output is read to the end before waiting for exit, so a full output pipe cannot
			// block the child while the test waits on it.
			string output = play.StandardOutput.ReadToEnd();
			play.WaitForExit();
			return output;
		}
		Assert.Contains("label: Your Score     168", Play("click New Game\nframes 250\ntype Ann\nclick Continue\nclick Quit\nframes\n"));
		Assert.Contains("label: Ann     168", Play("click Stats\nframes\n"));
	}

	[Fact]
	public void StatsListsTheSavedNamesAndScoresInSlotOrderAndEscapeReturnsToTheMenu()
	{
		Table(90, 70, 50, 30, 10);
		Game.Load("scoremenuscene");
		Game.Play("frames");
		// Skip(1) drops the first drawn item. Each row is a name, five spaces and a score.
		Assert.Equal(new[] { "label: P1     90", "label: P2     70", "label: P3     50", "label: P4     30", "label: P5     10" }, Host.drawn.Skip(1));
		Game.Play("press escape");
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}
}
