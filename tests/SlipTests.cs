// The four slips that gave wrong results in play, each through the scripts as the player builds them.
using UnityEngine;
using Xunit;

public class SlipTests {

	[Fact]
	public void TheRecordIsRaisedWhilePlayingAndShownOnTheNextPlay() {
		Board b = Play.Level("Endless");
		Assert.Equal("RECORD 0", Play.Text("BestScore"));
		Play.Set(b, "..../...1/..../000.");
		Play.Move(KeyCode.LeftArrow);
		Assert.Equal("RECORD 30", Play.Text("BestScore"));
		Play.Level("Endless", false);
		Assert.Equal("RECORD 30", Play.Text("BestScore"));
		Play.Level("Score", false);
		Assert.Equal("RECORD 0", Play.Text("BestScore"));
	}

	[Fact]
	public void WinningAnyMarksItBeaten() {
		Play.Start();
		Board.currentLevelPositionInArray = 6;
		Board b = Play.Level("Any", false);
		Play.Set(b, "...../...../...../....1/000..");
		Play.Move(KeyCode.LeftArrow);
		Assert.Equal(8, Board.gameState);
		Assert.Equal(2, PlayerPrefs.GetInt("Level_6_wasBeated"));
		Assert.Equal(1, PlayerPrefs.GetInt("allLevelsBeaten"));
	}

	static MenuManager MenuWithTwoGroups() {
		Play.Start();
		PlayerPrefs.SetInt("allLevelsBeaten", 5);
		Engine.Load("1stChapter");
		Engine.Key(KeyCode.RightArrow);
		Engine.Wait(1.5f);
		return GameObject.Find("Main Camera").GetComponent<MenuManager>();
	}

	[Fact]
	public void TheMenuSwipesAgainAfterASelectOnlyButton() {
		MenuWithTwoGroups();
		Assert.True(Engine.Click("Select1"));
		Engine.Wait(1);
		Engine.Key(KeyCode.LeftArrow);
		Assert.Equal(4, swipeMenu.positionXWhereToHeadTo);
	}

	[Fact]
	public void SelectingAButtonUnselectsTheLastOne() {
		MenuManager mm = MenuWithTwoGroups();
		Engine.Key(KeyCode.LeftArrow);
		Engine.Wait(1.5f);
		Assert.True(Engine.Click("Select2"));
		Engine.Wait(1);
		Engine.Key(KeyCode.RightArrow);
		Engine.Wait(1.5f);
		Assert.True(Engine.Click("Select1"));
		Assert.True(mm.LevelButtons[4].selected);
		Assert.False(mm.LevelButtons[mm.LevelButtons.Length - 1].selected);
	}
}
