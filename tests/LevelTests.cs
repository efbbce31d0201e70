// Playing, winning and losing a level, the best score, and the rules of Board and EndConditions
// that a level rests on.
using UnityEngine;
using Xunit;

public class LevelTests {

	[Fact]
	public void ASwipeSlidesCutsScoresAndDropsANewTile() {
		Board b = Play.Level("Endless");
		// Rows come in the form Play.Grid returns: split by slashes, with dots for empty cells, as
		// the count below treats them.
		Play.Set(b, "..../...1/..../.000");
		Play.Move(KeyCode.LeftArrow);
		// Character 5 is the first cell of the second row (cells 0 to 3, then a slash), where the
		// lone 1 has slid.
		Assert.Equal("1", Play.Grid(b).Substring(5, 1));
		Assert.Equal(30, b.score);
		Assert.Equal(1, b.totLinesCut);
		// Four tiles, three of them cut, plus one new tile makes 2. Endless's 20 moves drop to 19.
		Assert.Equal(2, b.numberOfTiles);
		Assert.Equal(2, Play.Grid(b).Replace(".", "").Replace("/", "").Length);
		Assert.Equal(19, b.moves);
		Assert.Equal("MOVES 19\nSCORE 30", Play.Text("Moves"));
		Assert.Contains(Engine.Objects, o => o.name == "ScoreMessage" && o.GetComponent<TextMesh>().text == "+30");
		// State 2 is play going on. The other tests show 7 for a loss, 8 for a win and 0 while the
		// tutorial holds.
		Assert.Equal(2, Board.gameState);
	}

	[Fact]
	public void AWonLevelIsSavedAsBeatenShowsItsPoemAndReturnsToTheMenu() {
		Play.Start();
		// Position 1 is Score's index in the menu's Buttons table, so the win is saved under
		// Level_1.
		Board.currentLevelPositionInArray = 1;
		Board b = Play.Level("Score", false);
		Play.Set(b, "..../..../..../000.");
		Play.Move(KeyCode.LeftArrow);
		Assert.Equal(8, Board.gameState);
		Assert.Equal(2, PlayerPrefs.GetInt("Level_1_wasBeated"));
		Assert.Equal(1, PlayerPrefs.GetInt("allLevelsBeaten"));
		Engine.Wait(2);
		Assert.StartsWith("Lean, and the colours fall,\n", Play.Text("FinalText"));
		Engine.Wait(2);
		Assert.Equal("1stChapter", Application.loadedLevelName);
	}

	[Fact]
	public void ALevelOutOfMovesIsLostAndReplayStartsItAgain() {
		Board b = Play.Level("Score");
		// One move is left, and the upward swipe on 010. makes no line, so the level is lost.
		b.moves = 1;
		Play.Set(b, "..../..../..../010.");
		Play.Move(KeyCode.UpArrow);
		Assert.Equal(7, Board.gameState);
		Assert.False(Engine.Click("Replay"));
		Engine.Wait(1.5f);
		Assert.Equal("THINK\nAGAIN", Play.Text("FinalText"));
		Assert.True(Engine.Click("Replay"));
		Engine.Wait(1.5f);
		Assert.Equal("Score", Application.loadedLevelName);
		Assert.Equal(2, Board.gameState);
		Assert.Equal(10, GameObject.Find("Board").GetComponent<Board>().moves);
	}

	[Fact]
	public void TilesSlideToEachGravitySideKeepingTheirOrder() {
		Board b = Play.Level("Endless");
		(KeyCode key, string after)[] moves = {
			(KeyCode.RightArrow, "..../..01/...2/...."), (KeyCode.UpArrow, ".01./.2../..../...."),
			(KeyCode.LeftArrow, "..../01../2.../...."), (KeyCode.DownArrow, "..../..../.0../.21.") };
		foreach (var m in moves) {
			// Each swipe starts from the same board, and the cells of every row and column keep
			// their order: right turns .01. into ..01.
			Play.Set(b, "..../.01./.2../....");
			Engine.Key(m.key);
			Engine.Frame();
			Assert.Equal(m.after, Play.Grid(b));
			Engine.Wait(.1f);
		}
	}

	[Theory]
	[InlineData("Endless", "..../..../..../000.", 2)]
	[InlineData("Score", "..../..../..../000.", 8)]
	[InlineData("Lines", "..../..../..../000.", 2)]
	[InlineData("Lines", "..../..../111./000.", 8)]
	[InlineData("Glasses", "#.../..../..../000.", 2)]
	[InlineData("Glasses", "..../..../..../000.", 8)]
	[InlineData("Clear", "..../..0./..../000.", 2)]
	[InlineData("Clear", "..../..../..../000.", 8)]
	[InlineData("Any", "#..../...../...../....1/000..", 2)]
	[InlineData("Any", "#..../...../....1/11111/00000", 8)]
	[InlineData("Any", "#..../....1/222../111../000..", 8)]
	[InlineData("Any", "...../...../...../....1/000..", 8)]
	[InlineData("Any", "#..../...../...../...../000..", 8)]
	public void EachModeWinsOnlyOnItsOwnGoal(string scene, string rows, int state) {
		// State 2 means not won yet and 8 means won. Endless never wins, Lines needs both rows,
		// Clear needs an empty board, and a # in the first row keeps Glasses from winning.
		Board b = Play.Level(scene);
		Play.Set(b, rows);
		Play.Move(KeyCode.LeftArrow);
		Assert.Equal(state, Board.gameState);
	}

	[Fact]
	public void ABoardStillFullOnTheNextMoveIsLost() {
		Board b = Play.Level("Endless");
		// A checkerboard has no three in a line. The first move still leaves play on, and the
		// second finds the board full and loses.
		Play.Set(b, "0101/1010/0101/1010");
		Play.Move(KeyCode.LeftArrow);
		Assert.Equal(2, Board.gameState);
		Play.Move(KeyCode.LeftArrow);
		Assert.Equal(7, Board.gameState);
	}

	[Fact]
	public void AComboDropsABombThatCutsTheTilesAroundIt() {
		Board b = Play.Level("Endless");
		Play.Set(b, "...1/0.../0.../000.");
		Play.Move(KeyCode.LeftArrow);
		Assert.Equal(2, b.totLinesCut);
		// The two lines cut by one move leave only empty cells, the 1 and a single a or b tile.
		Assert.Matches("^[.1]*[ab][.1]*$", Play.Grid(b).Replace("/", ""));
		Play.Set(b, "..../..../11.2/a00.");
		Play.Move(KeyCode.LeftArrow);
		Assert.Equal(100, b.score);
		Assert.Equal(3, b.totLinesCut);
		Assert.Equal(2, b.numberOfTiles);
		Assert.Contains(Engine.Objects, o => o.name == "Explosion(Clone)");
	}

	[Fact]
	public void ACutClearsOnlyTheGlassesUnderIt() {
		Board b = Play.Level("Glasses");
		Play.Set(b, "#.../..../..../000.");
		// The glass at Background(1, 0) is set by hand. The cut clears it and lowers numberOfJelly
		// from 2 to 1, while Background(0, 3) keeps its 1.
		Play.Background(1, 0).EnvironmentState = 1;
		b.numberOfJelly = 2;
		Play.Move(KeyCode.LeftArrow);
		Assert.Equal(1, b.numberOfJelly);
		Assert.Equal(0, Play.Background(1, 0).EnvironmentState);
		Assert.Equal(1, Play.Background(0, 3).EnvironmentState);
	}

	[Fact]
	public void TheRecordIsRaisedWhilePlayingAndShownOnTheNextPlay() {
		Board b = Play.Level("Endless");
		Assert.Equal("RECORD 0", Play.Text("BestScore"));
		Play.Set(b, "..../...1/..../000.");
		Play.Move(KeyCode.LeftArrow);
		Assert.Equal("RECORD 30", Play.Text("BestScore"));
		// Replaying Endless shows the 30 just reached, while Score keeps its own record of 0.
		Play.Level("Endless", false);
		Assert.Equal("RECORD 30", Play.Text("BestScore"));
		Play.Level("Score", false);
		Assert.Equal("RECORD 0", Play.Text("BestScore"));
	}

	[Fact]
	public void WinningAnyMarksItBeaten() {
		Play.Start();
		// Index 6 is Any in the Buttons table.
		Board.currentLevelPositionInArray = 6;
		Board b = Play.Level("Any", false);
		Play.Set(b, "...../...../...../....1/000..");
		Play.Move(KeyCode.LeftArrow);
		Assert.Equal(8, Board.gameState);
		Assert.Equal(2, PlayerPrefs.GetInt("Level_6_wasBeated"));
		Assert.Equal(1, PlayerPrefs.GetInt("allLevelsBeaten"));
	}
}
