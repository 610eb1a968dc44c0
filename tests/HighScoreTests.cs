/*
 * High-score board tests: each game plays a run from Title to the board through the host's
 * commands with chosen points, then checks the board text and the stored PlayerPrefs. Game.Title
 * clears the prefs first, so the board starts from its own defaults.
 */
using UnityEngine;
using Xunit;

public class HighScoreTests
{
	/// <summary>
	/// Points are set on the team before Escape, so the board receives exactly this number.
	/// </summary>
	static void Run(string name, int points)
	{
		Game.Play("type " + name, "click Title");
		Game.Find<GameController>("PlayerTeam").points = points;
		Game.Play("press Escape");
	}

	[Fact]
	public void BoardRanksTheRunAndStoresItOnReturnOrAfterFiveSecondsAndResetClearsIt()
	{
		Game.Title();
		Run("run", 85000);
		// The name is shown upper-case and ranked third, and the lowest default falls off.
		Assert.Contains("BoardPointsText: ACE: 100000\n  JOE: 90000\n  RUN: 85000\n  FOO: 80000\n  BAR: 70000\n", Program.Show());
		Game.Play("press Return");
		Assert.Equal("Title", Application.loadedLevelName);
		Assert.Equal("RUN", PlayerPrefs.GetString("thirdName", null));
		Assert.Equal(85000, PlayerPrefs.GetInt("thirdScore", 0));
		Assert.Equal("BAR", PlayerPrefs.GetString("fifthName", null));

		Run("new", 95000);
		Game.Play("wait 5");
		Assert.Equal("Title", Application.loadedLevelName);
		Assert.Equal("NEW", PlayerPrefs.GetString("secondName", null));
		Assert.Equal(85000, PlayerPrefs.GetInt("fourthScore", 0));

		Run("end", 0);
		Game.Play("press Delete");
		// Delete clears the stored keys at once; -1 stands for a missing key.
		Assert.Equal(-1, PlayerPrefs.GetInt("firstScore", -1));
		Game.Play("wait 5");
		// After the reset, the default entries are stored again and JOE is second once more.
		Assert.Equal("JOE", PlayerPrefs.GetString("secondName", null));
	}

	[Fact]
	public void BoardKeepsNamesWithTheirScoresTiesInTheirOrderAndDropsTheLowestOfSix()
	{
		Game.Title();
		string[] places = { "first", "second", "third", "fourth", "fifth" };
		for(int i = 0; i < 5; i++)
		{
			PlayerPrefs.SetString(places[i] + "Name", "S" + i);
			PlayerPrefs.SetInt(places[i] + "Score", 500 - i * 100);
		}
		Run("run", 300);
		// The tie at 300 puts the new run ahead of S2, and S4 at 100 drops out.
		Assert.Contains("BoardPointsText: S0: 500\n  S1: 400\n  RUN: 300\n  S2: 300\n  S3: 200\n", Program.Show());
	}
}
