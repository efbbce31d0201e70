// Test helper: starts the game as the player does, from the first scene, and sets a known board
// through the game's own tile pools.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play {

	static Play() { Scenes.Register(); }

	/// <summary>A new run: no saves, a seeded Random, the opening scene with the pools.</summary>
	public static void Start() {
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Random.InitState(7);
		FinalQuote.gameEnded = false;
		swipeMenu.positionXWhereToHeadTo = 3;
		Board.currentLevelPositionInArray = 0;
		MenuManager.allLevelsBeaten = 0;
		Engine.Load("Opening");
	}

	/// <summary>Loads a level and waits until it waits for a swipe.</summary>
	public static Board Level(string scene, bool fresh = true) {
		if (fresh) Start();
		Engine.Load(scene);
		Engine.Wait(.5f);
		Assert.Equal(2, Board.gameState);
		return GameObject.Find("Board").GetComponent<Board>();
	}

	/// <summary>Replaces the board's tiles and glasses: rows top first, split by '/'; a digit is a
	/// tile of that colour, a letter a bomb of colour a=0, b=1..., '.' empty, '#' a glass under no tile.</summary>
	public static void Set(Board b, string rows) {
		string[] r = rows.Split('/');
		b.numberOfTiles = 0;
		b.numberOfJelly = 0;
		for (int x = 0; x < b.boardX; x++)
			for (int y = 0; y < b.boardY; y++) {
				if (b.board[x, y] != null) PoolManager.putTileBack(b.board[x, y]);
				b.board[x, y] = null;
				char c = r[b.boardY - 1 - y][x];
				Background(x, y).EnvironmentState = c == '#' ? 1 : 0;
				if (c == '#') b.numberOfJelly++;
				if (c == '.' || c == '#') continue;
				b.board[x, y] = PoolManager.getTile(x, y, char.IsDigit(c) ? c - '0' : c - 'a', char.IsDigit(c) ? 0 : 2);
				b.numberOfTiles++;
			}
	}

	public static EnvironmentTile Background(int x, int y) {
		foreach (GameObject g in PoolManagerBackground.tilesArray)
			if (g != null && g.GetComponent<BGTile>().inUse
				&& System.Math.Abs(g.transform.position.x - (Board.boardTransformX + x * Board.deltaDistance)) < .01f
				&& System.Math.Abs(g.transform.position.y - (Board.boardTransformY + y * Board.deltaDistance)) < .01f)
				return g.GetComponent<EnvironmentTile>();
		return null;
	}

	/// <summary>The board as Set takes it, bombs as letters, glasses not shown.</summary>
	public static string Grid(Board b) {
		string s = "";
		for (int y = b.boardY - 1; y >= 0; y--) {
			for (int x = 0; x < b.boardX; x++) {
				Tile t = b.board[x, y]?.GetComponent<Tile>();
				s += t == null ? '.' : (char)((t.SpecialFeature == 2 ? 'a' : '0') + t.rndBlockNumber);
			}
			s += y > 0 ? "/" : "";
		}
		return s;
	}

	/// <summary>A swipe through the keys, run until the move is checked.</summary>
	public static void Move(KeyCode key) {
		Engine.Key(key);
		Engine.Wait(.1f);
	}

	public static string Text(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;
}
