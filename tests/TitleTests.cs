/*
 * Title test: a click with no name stays on Title, typing is cut to three upper-case letters, and
 * the next click starts the battle carrying that name.
 */
using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void TitleTakesThreeUpperCaseLettersAndStartsTheBattleWithThemButNotWithNone()
	{
		Game.Title();
		Game.Play("click Title");
		Assert.Equal("Title", Application.loadedLevelName);
		Game.Play("type abcd");
		Assert.Contains("gui: [ABC]", Program.Show());
		Game.Play("click Title");
		Assert.Equal("TrinityScene", Application.loadedLevelName);
		Assert.Equal("ABC", Game.Find<PointsData>("PointsManager").playerName);
	}
}
