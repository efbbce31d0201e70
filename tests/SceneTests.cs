// The menu, dialogues, intro story, opening, tutorial, design menu, editor, back and the
// chapter's end, each through its scene as the player builds it, and the rules they rest on.
using UnityEngine;
using Xunit;

public class SceneTests {

	static MenuManager Menu(string scene = "1stChapter") {
		Engine.Load(scene);
		Engine.Wait(.5f);
		// Scenes names every camera Main Camera, which is how the menu's manager is found.
		return GameObject.Find("Main Camera").GetComponent<MenuManager>();
	}

	static void After(string scene, float seconds = 1.1f) {
		// Waits for a loading scene to arrive, then checks the name it left in
		// Application.loadedLevelName.
		Engine.Wait(seconds);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void TheMenuMarksBeatenLevelsSwipesBetweenUnlockedGroupsAndLoadsALevel() {
		Play.Start();
		PlayerPrefs.SetInt("Level_0_wasBeated", 2);
		PlayerPrefs.SetInt("allLevelsBeaten", 5);
		// With level 0 beaten and progress at 5, button 0 stops shaking and button 1 shakes as the
		// next to beat. The menu opens at position 4, group 2.
		MenuManager mm = Menu();
		Assert.False(mm.LevelButtons[0].IsRunning("_shake"));
		Assert.True(mm.LevelButtons[1].IsRunning("_shake"));
		Assert.Equal(4, swipeMenu.positionXWhereToHeadTo);
		// RightArrow moves to the lower index: from 4 to 3, group 1, whose first colour becomes
		// MenuManager.red.
		Engine.Key(KeyCode.RightArrow);
		Assert.Equal(3, swipeMenu.positionXWhereToHeadTo);
		Assert.Equal(mm.groupsButtons[0].GetComponent<ColoursThisGroup>().one, MenuManager.red);
		Engine.Swipe(new Vector2(800, 900), new Vector2(200, 950));
		Engine.Key(KeyCode.LeftArrow);
		Assert.Equal(4, swipeMenu.positionXWhereToHeadTo);
		// BGTile.currentColour follows the group reached, here group 2's background.
		Assert.Equal(mm.groupsButtons[1].GetComponent<ColoursThisGroup>().backgroundColor, BGTile.currentColour);
		Engine.Wait(1.5f);
		Assert.True(Engine.Click("Clear"));
		After("Clear");
		Assert.Equal(5, Board.currentLevelPositionInArray);
	}

	[Theory]
	[InlineData(3, 3)]
	[InlineData(4, 4)]
	[InlineData(13, 5)]
	[InlineData(30, 9)]
	[InlineData(31, 9)]
	public void GroupsUnlockAtTheirProgressThresholds(int beaten, int lastGroup) {
		Play.Start();
		PlayerPrefs.SetInt("allLevelsBeaten", beaten);
		Menu();
		// Eight LeftArrows go as far as progress allows. Progress 3 reaches only index 3 (group
		// 1), 4 reaches 4, 13 reaches 5, and 30 or more reach 9, the last group.
		for (int i = 0; i < 8; i++) Engine.Key(KeyCode.LeftArrow);
		Assert.Equal(lastGroup, swipeMenu.positionXWhereToHeadTo);
	}

	static MenuManager MenuWithTwoGroups() {
		Play.Start();
		PlayerPrefs.SetInt("allLevelsBeaten", 5);
		Engine.Load("1stChapter");
		// RightArrow from position 4 brings the menu to group 1, where the first column of buttons
		// and Select1 are.
		Engine.Key(KeyCode.RightArrow);
		Engine.Wait(1.5f);
		return GameObject.Find("Main Camera").GetComponent<MenuManager>();
	}

	[Fact]
	public void TheMenuSwipesAgainAfterASelectOnlyButton() {
		MenuWithTwoGroups();
		// A select-only button has dialogue -1 in the Buttons table, and the menu must still swipe
		// afterwards.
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
		// Select1 is index 4 and Select2 the last, 9. Selecting one unselects the other.
		Assert.True(mm.LevelButtons[4].selected);
		Assert.False(mm.LevelButtons[mm.LevelButtons.Length - 1].selected);
	}

	[Fact]
	public void ALevelWithADialogueShowsItFirstThenPlaysOn() {
		Play.Start();
		Menu();
		// Lines has dialogue 1 in the Buttons table, so IntroGeneral loads before the level.
		Assert.True(Engine.Click("Lines"));
		After("IntroGeneral");
		// UpArrow moves to the next dialogue, and the upward drag brings it back to 0.
		Engine.Key(KeyCode.UpArrow);
		Engine.Swipe(new Vector2(500, 500), new Vector2(520, 1500));
		Assert.Equal(0, swipeDialogues.positionYWhereToHeadTo);
		Engine.Wait(1.5f);
		Assert.True(Engine.Click("PlayOn"));
		After("Lines");
		Assert.Equal(2, Board.currentLevelPositionInArray);
	}

	[Fact]
	public void DialoguesStopAtTheirEndsAndSkipGoesToTheMenu() {
		Play.Start();
		// These statics are set directly because the scene is loaded without passing through the
		// menu.
		LevelButton.dialogueToLoadStatic = 0;
		MenuManager.allLevelsBeaten = 10;
		Engine.Load("IntroGeneral");
		// Four UpArrows stop at 2, the last of three dialogues, and three downward drags stop at
		// 0.
		for (int i = 0; i < 4; i++) Engine.Key(KeyCode.UpArrow);
		Assert.Equal(2, swipeDialogues.positionYWhereToHeadTo);
		for (int i = 0; i < 3; i++) Engine.Swipe(new Vector2(500, 1500), new Vector2(520, 500));
		Assert.Equal(0, swipeDialogues.positionYWhereToHeadTo);
		Assert.True(Engine.Click("SKIP"));
		After("1stChapter");
	}

	[Fact]
	public void TheIntroStoryFadesItsTextsInOnATimerAndTheLastNextLoadsTheMenu() {
		Play.Start();
		Engine.Load("IntroStory");
		IntroStory story = GameObject.Find("Main Camera").GetComponent<IntroStory>();
		// NEXT starts with its collider off, so the first click fails.
		Assert.False(Engine.Click("NextTextButton"));
		Engine.Wait(2.5f);
		Assert.True(story.introText[0].color.a > .5f);
		Assert.True(Engine.Click("NextTextButton"));
		Assert.Equal(1, story.Progression);
		// Progression moves from 1 to 2 on the timer alone, with no click.
		Engine.Wait(2);
		Assert.Equal(2, story.Progression);
		Assert.True(Engine.Click("NextTextButton"));
		After("1stChapter");
	}

	[Fact]
	public void TheOpeningSwipesBetweenScreensFadesTheirTextsInAndSkipsOnwards() {
		Play.Start();
		// RightArrow moves the camera to about x 6, where Scenes puts Screen2 and Say2.
		Engine.Key(KeyCode.RightArrow);
		Engine.Wait(1.5f);
		Assert.InRange(GameObject.Find("Main Camera").transform.position.x, 5.5f, 6);
		Assert.True(GameObject.Find("Say2").GetComponent<TextMesh>().color.a > .5f);
		Assert.True(Engine.Click("SKIP"));
		After("IntroStory");
	}

	[Fact]
	public void TheTutorialHoldsTheLevelUntilItIsClicked() {
		Play.Start();
		Engine.Load("Tutorial");
		Engine.Wait(1);
		// State 0 holds the level until the overlay is clicked. A second click finds nothing to
		// click.
		Assert.Equal(0, Board.gameState);
		Assert.True(Engine.Click("Tutorial"));
		Engine.Wait(1);
		Assert.Equal(2, Board.gameState);
		Assert.False(Engine.Click("Tutorial"));
	}

	[Fact]
	public void TheOkButtonOnTheHeldMessageStartsTheLevel() {
		Play.Start();
		Engine.Load("Tutorial");
		// Starting the coroutine by hand shows the Replay button while the tutorial still holds
		// the level.
		GameObject.Find("Replay").GetComponent<Okbutton>().StartCoroutine("_fadeIn");
		Engine.Wait(1);
		Assert.Equal(0, Board.gameState);
		Assert.True(Engine.Click("Replay"));
		Engine.Wait(1);
		Assert.Equal(2, Board.gameState);
	}

	[Fact]
	public void TheDesignMenuShowsPlayCountsSetsProgressAndResetsSaves() {
		Play.Start();
		Board.currentLevelPositionInArray = 1;
		// Two loads of Score at index 1 show as 2 on its button in the design menu.
		Engine.Load("Score");
		Engine.Load("Score");
		MenuManager mm = Menu("DesignTest");
		Assert.Equal("2", mm.LevelButtons[1].GetComponentInChildren<TextMesh>().text);
		Assert.True(Engine.Click("SetTo4"));
		After("DesignTest");
		Assert.Equal(4, PlayerPrefs.GetInt("allLevelsBeaten"));
		Assert.Equal(4, swipeMenu.positionXWhereToHeadTo);
		// Reset clears play counts and progress, so the menu opens at 3, group 1.
		Assert.True(Engine.Click("Reset"));
		After("DesignTest");
		Assert.Equal(0, PlayerPrefs.GetInt("Level_1_wasPlayed"));
		Assert.Equal(3, swipeMenu.positionXWhereToHeadTo);
	}

	[Fact]
	public void TheEditorsArrowsChangeItsCountsAndRebuildTheBoard() {
		Play.Start();
		BuildLevelsTool.setBoardEditorX = 5;
		BuildLevelsTool.setBoardEditorY = 5;
		BuildLevelsTool.setBoardEditorC = 2;
		Engine.Load("LevelEditor");
		Assert.Equal(25, Engine.Objects.FindAll(o => o.GetComponent<TileInEditor>() != null).Count);
		// 5 by 5 gives 25 editor tiles. X up and Y down make 6 by 4, or 24 tiles, C goes from 2 to
		// 3, and LevelWin sets win-by to 2.
		Engine.Click("X_Up");
		Engine.Click("Y_Down");
		Engine.Click("C_Up");
		Engine.Click("LevelWin");
		Assert.Equal(24, Engine.Objects.FindAll(o => o.GetComponent<TileInEditor>() != null).Count);
		Assert.Equal("3", Play.Text("TextC"));
		Assert.Equal(2, BuildLevelsTool.setBoardEditorWinBy);
	}

	[Fact]
	public void EscapeOrBackReturnsToTheMenuFromEverySceneButTheMenu() {
		Play.Level("Glasses");
		// Escape in a level loads the menu, and in the menu it stays there.
		Engine.Key(KeyCode.Escape);
		After("1stChapter");
		Engine.Key(KeyCode.Escape);
		After("1stChapter");
		Engine.Load("IntroGeneral");
		Assert.True(Engine.Click("BackButton"));
		After("1stChapter");
	}

	[Fact]
	public void TheFinalLevelLeftUnwonLeavesEveryUnlockedGroupReachable() {
		Play.Start();
		// Progress 4 opens group 2, where Final is. After leaving Final unwon, both groups are
		// still reachable.
		PlayerPrefs.SetInt("allLevelsBeaten", 4);
		Menu();
		Engine.Wait(1.5f);
		Assert.True(Engine.Click("Final"));
		After("Final", 3);
		Engine.Key(KeyCode.Escape);
		After("1stChapter", 2);
		Engine.Key(KeyCode.RightArrow);
		Engine.Key(KeyCode.LeftArrow);
		Assert.Equal(4, swipeMenu.positionXWhereToHeadTo);
	}

	[Fact]
	public void TheFinalLevelWonCannotGoBackAndTheMenuKeepsItsPlace() {
		Play.Start();
		// The position is set before the level, so finding it unchanged shows the menu returns to
		// where it was.
		swipeMenu.positionXWhereToHeadTo = 5;
		Board b = Play.Level("Final", false);
		Play.Set(b, "...../...../....2/111../000..");
		Play.Move(KeyCode.LeftArrow);
		Assert.Equal(8, Board.gameState);
		Engine.Wait(2);
		// Once the final level is won, neither Back nor Replay can be clicked, and the menu loads
		// by itself.
		Assert.False(Engine.Click("BackButton"));
		Assert.False(Engine.Click("Replay"));
		After("1stChapter", 2);
		Engine.Wait(.5f);
		Assert.Equal(5, swipeMenu.positionXWhereToHeadTo);
	}
}
