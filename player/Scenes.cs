// The scenes in build order, built in code: the objects, names, tags, components and field values
// that the scripts look up, as the editor's scene files would hold them. Sprites are blank.
using UnityEngine;

/// <summary>
/// Each scene is a static method that creates its objects from scratch. Register pairs each method
/// with the name that levelToLoad fields, the Buttons table's level column and the tests' Load
/// calls use.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Clear has alpha 0, so a text created in it starts invisible. The component placed beside
	/// such a text is handed White as its readable colour.
	/// </summary>
	static readonly Color White = Color.white, Clear = Color.clear;

	public static void Register() {
		Engine.AddScene("Opening", Opening);
		Engine.AddScene("IntroStory", IntroStory);
		Engine.AddScene("1stChapter", () => Menu());
		Engine.AddScene("IntroGeneral", IntroGeneral);
		Engine.AddScene("DesignTest", DesignTest);
		Engine.AddScene("LevelEditor", LevelEditor);
		// mode, X, Y, colours (0..C), tiles, glasses, moves, score to win, lines to win, poem, message
		Engine.AddScene("Endless", () => Level("Endless", 0, 4, 4, 1, 6, 0, 20, 0, 0, null, " "));
		Engine.AddScene("Score", () => Level("Score", 1, 4, 4, 1, 8, 0, 10, 30, 0, "Rain", "SCORE\n30"));
		Engine.AddScene("Lines", () => Level("Lines", 2, 4, 4, 1, 8, 0, 12, 0, 2, null, "CUT\n2 LINES"));
		Engine.AddScene("Glasses", () => Level("Glasses", 3, 4, 4, 1, 6, 2, 15, 0, 0, null, ""));
		Engine.AddScene("Clear", () => Level("Clear", 4, 4, 4, 0, 3, 0, 10, 0, 0, null, ""));
		// Any sets every goal at once (100 points, 3 lines and 3 glasses) on a 5 by 5 board. The
		// tests win it through several different board states.
		Engine.AddScene("Any", () => Level("Any", 5, 5, 5, 2, 9, 3, 12, 100, 3, null, ""));
		Engine.AddScene("Tutorial", Tutorial);
		Engine.AddScene("Final", Final);
	}

	// HELPERS ---------------------------------------------------------------------------------------
	static GameObject Make(string name, float x, float y, Transform parent = null) {
		GameObject o = new GameObject(name);
		// Parent is set before localPosition, so x and y are taken relative to the parent. With no
		// parent they are world coordinates, and z is always 0.
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, 0);
		return o;
	}

	static TextMesh Text(string name, string text, float x, float y, Color colour, Transform parent = null) {
		TextMesh t = Make(name, x, y, parent).AddComponent<TextMesh>();
		t.text = text;
		t.color = colour;
		return t;
	}

	static GameObject Button(string name, string text, float x, float y, Transform parent = null) {
		GameObject o = Text(name, text, x, y, White, parent).gameObject;
		o.AddComponent<BoxCollider>();
		return o;
	}

	static GameObject Camera() {
		// Every scene names its camera Main Camera, which is how the tests find it.
		GameObject cam = Make("Main Camera", 0, 0);
		// position is set after Make so the camera ends 10 units back from the z 0 plane that
		// every other object is made on.
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<AudioSource>();
		cam.AddComponent<Fading>().fadeOutTexture = new Texture2D();
		return cam;
	}

	static void Back(Transform parent = null) {
		// Opening and IntroGeneral pass the camera as parent, so their Back button moves with it.
		// Other scenes leave it at world position (-2, 4.5).
		Button("BackButton", "BACK", -2, 4.5f, parent).AddComponent<BackButton>();
	}

	/// <summary>
	/// Scales red, green and blue by k and forces alpha to 1, so Shade(White, .5f) gives mid grey
	/// (.5, .5, .5, 1).
	/// </summary>
	static Color Shade(Color c, float k) => new Color(c.r * k, c.g * k, c.b * k, 1);

	/// <summary>
	/// The order matters: indexes 0 to 7 feed the red, green, yellow, violet, orange, blue, white
	/// and black fields below, and a group's colours one to eight.
	/// </summary>
	static readonly Color[] Palette = {
		new Color(.9f, .2f, .2f), new Color(.2f, .8f, .3f), new Color(.95f, .85f, .2f), new Color(.6f, .3f, .8f),
		new Color(1, .55f, .1f), new Color(.2f, .4f, .9f), new Color(1, 1, 1), new Color(.1f, .1f, .1f) };

	// OPENING: the screens to swipe through, and the two tile pools that every level uses --------------
	static void Opening() {
		GameObject cam = Camera();
		swipeOpening so = cam.AddComponent<swipeOpening>();
		string[] says = { "COLOURS FALL\nWHERE YOU LEAN", "SWIPE TO LEAN", "THREE IN A LINE\nARE CUT" };
		// (i - 1) * 6 puts the three screens at x -6, 0 and 6. The test that swipes right sees the
		// camera reach about x 6, the third screen.
		so.positionsArray = new GameObject[says.Length];
		for (int i = 0; i < says.Length; i++) {
			so.positionsArray[i] = Make("Screen" + i, (i - 1) * 6, 0);
			// Each text sits at its screen's x, one unit up, and starts Clear. Its fadein is
			// handed White, and the test sees Say2 rise above alpha .5.
			Text("Say" + i, says[i], (i - 1) * 6, 1, Clear).gameObject.AddComponent<fadein>().readable = White;
		}
		// SKIP and Back are children of the camera, so they stay on screen while the camera moves
		// between screens.
		GameObject skip = Button("SKIP", "SKIP", 0, -4, cam.transform);
		SKIPButton sb = skip.AddComponent<SKIPButton>();
		sb.levelToLoad = "IntroStory";
		sb.readable = White;
		skip.AddComponent<moveButtons>();
		skip.AddComponent<UnlockmentRequirements>();
		Back(cam.transform);

		// The tile pools are made only here. Level never builds tiles or background tiles, so a
		// level's tiles come from PoolManager and PoolManagerBackground.
		GameObject explosion = Make("Explosion", 0, 0);
		explosion.AddComponent<SpriteRenderer>();
		explosion.AddComponent<Explosion>().targetColour = White;
		explosion.AddComponent<destroyAfterX>();
		GameObject tile = Make("Tile", 0, 0);
		tile.AddComponent<SpriteRenderer>();
		// The explosion is built first because the tile's explosion field takes it through
		// Engine.Prefab. A cut then leaves an Explosion(Clone) object in the tests.
		tile.AddComponent<Tile>().explosion = Engine.Prefab(explosion);
		Make("BombSymbol", 0, 0, tile.transform).AddComponent<SpriteRenderer>();
		Make("PoolManager", 0, 0).AddComponent<PoolManager>().Tile = Engine.Prefab(tile);
		GameObject background = Make("BackgroundTile", 0, 0);
		background.AddComponent<SpriteRenderer>();
		background.AddComponent<BGTile>();
		EnvironmentTile et = background.AddComponent<EnvironmentTile>();
		et.jelly = new Color(.6f, .9f, 1, .5f);
		et.chain = Palette[7];
		Make("PoolManagerBackground", 0, 0).AddComponent<PoolManagerBackground>().background = Engine.Prefab(background);
	}

	// INTRO STORY: texts fade in on a timer, Next goes on ------------------------------------------------
	static void IntroStory() {
		GameObject cam = Camera();
		IntroStory story = cam.AddComponent<IntroStory>();
		string[] lines = { "ONCE THE COLOURS\nLAY STILL", "THEN SOMEONE\nTILTED THE WORLD", "NOW THEY FALL\nWHERE YOU LEAN" };
		story.introText = new TextMesh[lines.Length];
		// The three lines stack downward from y 2 to -1 in steps of 1.5 and start Clear.
		for (int i = 0; i < lines.Length; i++) story.introText[i] = Text("Story" + i, lines[i], 0, 2 - i * 1.5f, Clear);
		story.introTextColours = White;
		story.timing = 4;
		GameObject next = Button("NextTextButton", "NEXT", 0, -4);
		// NEXT starts invisible with its collider off. The test cannot click it at first, but can
		// after 2.5 seconds, once the first line shows.
		next.GetComponent<TextMesh>().color = Clear;
		next.GetComponent<BoxCollider>().enabled = false;
		buttonNextMessage bn = next.AddComponent<buttonNextMessage>();
		bn.levelToLoad = "1stChapter";
		bn.readable = White;
		Back();
	}

	// MENU: seven groups of level buttons, unlocked by progress --------------------------------------
	// name, level, dialogue (0 load, 1 dialogue first, -1 select only), group (0 or 1)
	static readonly (string name, string level, int dialogue, int group)[] Buttons = {
		("Tutorial", "Tutorial", 0, 0), ("Score", "Score", 0, 0), ("Lines", "Lines", 1, 0), ("Glasses", "Glasses", 0, 0),
		("Select1", "", -1, 0), ("Clear", "Clear", 0, 1), ("Any", "Any", 0, 1), ("Endless", "Endless", 0, 1),
		("Final", "Final", 0, 1), ("Select2", "", -1, 1) };

	/// <summary>
	/// Builds ten swipe positions 6 units apart under ButtonsManager, the last seven of which are
	/// the groups. It then places the ten level buttons. The menu and the design menu share this
	/// build.
	/// </summary>
	static MenuManager Menu() {
		GameObject cam = Camera();
		MenuManager mm = cam.AddComponent<MenuManager>();
		mm.toBeBeatenColour = Shade(White, .5f);
		mm.buttonsBeatenColourMM = White;
		mm.buttonsNotBeatenColourMM = mm.toBeBeatenColour;
		cam.AddComponent<LoadLevelsState>();
		GameObject manager = Make("ButtonsManager", 0, 0);
		swipeMenu sm = manager.AddComponent<swipeMenu>();
		sm.positionsArrayX = new GameObject[10];
		mm.groupsButtons = new GameObject[7];
		for (int i = 0; i < sm.positionsArrayX.Length; i++) {
			sm.positionsArrayX[i] = Make("Group" + i, (i - 3) * 6, 0, manager.transform);
			// Positions 0 to 2 (x -18 to -6) stay empty. Position 3, at x 0, is group 1, and
			// position 9, at x 36, is group 7.
			if (i < 3) continue;
			Text("GroupTitle" + i, "GROUP " + (i - 2), 0, 3.5f, White, sm.positionsArrayX[i].transform);
			ColoursThisGroup g = sm.positionsArrayX[i].AddComponent<ColoursThisGroup>();
			// Each later group is darker: k runs from 1 for group 1 down to .4 for group 7, while
			// the background grey rises from .2 to .5.
			float k = 1 - (i - 3) * .1f;
			g.one = Shade(Palette[0], k); g.two = Shade(Palette[1], k); g.three = Shade(Palette[2], k); g.four = Shade(Palette[3], k);
			g.five = Shade(Palette[4], k); g.six = Shade(Palette[5], k); g.seven = Shade(Palette[6], k); g.eight = Shade(Palette[7], k);
			g.background = new Sprite();
			g.scoreColor = White;
			g.outOfMovesColour = Palette[0];
			g.backgroundColor = Shade(White, .2f + (i - 3) * .05f);
			mm.groupsButtons[i - 3] = sm.positionsArrayX[i];
		}
		mm.LevelButtons = new LevelButton[Buttons.Length];
		mm.Level = new string[Buttons.Length];
		int[] row = new int[2];
		for (int a = 0; a < Buttons.Length; a++) {
			var b = Buttons[a];
			// Buttons are children of the manager, not of a group. Column 0 sits at x 0, over
			// Group3, and column 1 at x 6, over Group4. Each column counts down from y 2, so
			// Tutorial is at y 2 and Select1 at y -2.
			GameObject o = Make(b.name, b.group * 6, 2 - row[b.group]++, manager.transform);
			o.AddComponent<SpriteRenderer>();
			o.AddComponent<BoxCollider>();
			Text(b.name, b.name.ToUpper(), 0, 0, White, o.transform);
			LevelButton lb = o.AddComponent<LevelButton>();
			// positionInArray is the index into mm.Level. Clicking Clear (index 5) leaves
			// Board.currentLevelPositionInArray at 5 in the tests.
			lb.positionInArray = a;
			lb.dialogueToLoad = b.dialogue;
			lb.levelRequirement = b.group * 4;
			mm.LevelButtons[a] = lb;
			mm.Level[a] = b.level;
		}
		return mm;
	}

	// DESIGN TEST: the menu with the play counts, SetTo and a reset ------------------------------------
	static void DesignTest() {
		// Reuses the whole menu and adds LoadTestValues. In the tests each button's label then
		// shows that level's play count.
		Menu().gameObject.AddComponent<LoadTestValues>();
		int[] values = { 0, 4, 10 };
		// Three label-less buttons at x -1.5, 0 and 1.5 set progress to 0, 4 or 10. The tests
		// press SetTo4 and see allLevelsBeaten become 4.
		for (int i = 0; i < values.Length; i++) Button("SetTo" + values[i], "", -1.5f + i * 1.5f, -3.5f).AddComponent<SetTo>().setTo = values[i];
		Button("Reset", "RESET", 0, -4.5f).AddComponent<ResetSavedState>();
		Back();
	}

	// DIALOGUES before a level -------------------------------------------------------------------------
	static void IntroGeneral() {
		GameObject cam = Camera();
		swipeDialogues sd = cam.AddComponent<swipeDialogues>();
		string[] dialogues = { "- YOU CAME BACK.\n- THE COLOURS CALLED.", "- LEAN, AND THEY FALL.\n- THEN I LEAN.", "- THREE MAKE A LINE.\n- AND A LINE MAKES ROOM." };
		sd.positionsArrayY = new GameObject[dialogues.Length];
		for (int i = 0; i < dialogues.Length; i++) {
			// Dialogues stack downward 12 units apart (y 0, -12, -24), each with a PLAY ON button
			// that starts Clear.
			sd.positionsArrayY[i] = Make("Dialogue" + i, 0, -12 * i);
			Text("Words" + i, dialogues[i], 0, 1, White, sd.positionsArrayY[i].transform);
			GameObject play = Button("PlayOn", "PLAY ON", 0, -3, sd.positionsArrayY[i].transform);
			play.GetComponent<TextMesh>().color = Clear;
			play.AddComponent<PlayOnDialogue>().readable = White;
		}
		GameObject skip = Button("SKIP", "SKIP", 2, -4.5f, cam.transform);
		SKIPButton sb = skip.AddComponent<SKIPButton>();
		sb.levelToLoad = "1stChapter";
		sb.readable = White;
		Back(cam.transform);
	}

	// LEVEL EDITOR ---------------------------------------------------------------------------------
	static void LevelEditor() {
		GameObject cam = Camera();
		GameObject tile = Make("TileEditor", 0, 0);
		tile.AddComponent<SpriteRenderer>();
		tile.AddComponent<BoxCollider>();
		TileInEditor te = tile.AddComponent<TileInEditor>();
		te.red = Palette[0]; te.green = Palette[1]; te.yellow = Palette[2]; te.violet = Palette[3];
		te.orange = Palette[4]; te.blue = Palette[5]; te.white = Palette[6]; te.black = Palette[7];
		// BuildLevelsTool receives the tile as a prefab. The test sees one TileInEditor per cell,
		// 25 for a 5 by 5 board.
		cam.AddComponent<BuildLevelsTool>().tileEditor = Engine.Prefab(tile);
		Text("TextC", "", 2.5f, 3, White);
		string[] tags = { "X_Up", "X_Down", "Y_Up", "Y_Down", "C_Up", "C_Down", "ScoreWin", "LevelWin" };
		for (int i = 0; i < tags.Length; i++) {
			// Two rows of four: i % 4 gives x -2.5, -.9, .7 and 2.3, and i / 4 drops the second
			// row from y -3.5 to -4.5.
			GameObject arrow = Button(tags[i], tags[i], -2.5f + (i % 4) * 1.6f, -3.5f - (i / 4));
			arrow.tag = tags[i];
			arrow.AddComponent<Arrow>();
		}
		Back();
	}

	// LEVELS ---------------------------------------------------------------------------------------
	static Board Level(string name, int mode, int x, int y, int colours, int tiles, int jelly, int moves, int scoreToWin, int linesToWin, string poem, string message) {
		Camera();
		GameObject bo = Make("Board", 0, 0);
		Board b = bo.AddComponent<Board>();
		// Register passes 0 for Endless, 1 Score, 2 Lines, 3 Glasses, 4 Clear and 5 Any.
		b.typeOfWinInspector = mode;
		b.boardX = x; b.boardY = y; b.numberOfColours = colours;
		b.numberOfTiles = tiles; b.numberOfJelly = jelly; b.moves = moves;
		b.scoreToWin = scoreToWin; b.linesToWin = linesToWin; b.levelPoem = poem;
		b.swipeSoundONOFF = true;
		bo.AddComponent<EndConditions>();
		bo.AddComponent<swipe>();
		bo.AddComponent<resetTilesPositions>();
		// SaveDesignTest is on every level. Loading Score twice shows 2 on its button in the
		// design menu test.
		bo.AddComponent<SaveDesignTest>();
		GameObject box = Make("messageBox", 0, 0);
		box.AddComponent<MessagesBox>();
		Text("Messages", message, 0, 0, White, box.transform);
		Text("Moves", "", 1.2f, 3.2f, Clear);
		GameObject next = Make("NextTile", -1.2f, 3.2f);
		next.AddComponent<SpriteRenderer>();
		NextTile nt = next.AddComponent<NextTile>();
		nt.red = Palette[0]; nt.green = Palette[1]; nt.yellow = Palette[2]; nt.violet = Palette[3];
		nt.orange = Palette[4]; nt.blue = Palette[5]; nt.white = Palette[6]; nt.black = Palette[7];
		Make("StackScoreMessage", 0, 0).AddComponent<StackScoreMessage>();
		for (int i = 0; i < 3; i++) Text("ScoreMessage", "", 0, -10, Clear).gameObject.AddComponent<ScoreMessageBehaviour>();
		// FinalText starts empty. The tests see it show the poem after a win and THINK AGAIN after
		// a loss.
		Text("FinalText", "", 0, 1, Clear).gameObject.AddComponent<FinalText>();
		// The tests cannot click Replay until about 1.5 seconds after a loss.
		GameObject replay = Button("Replay", "REPLAY", .75f, -2);
		replay.AddComponent<SpriteRenderer>();
		replay.AddComponent<Okbutton>();
		Back();
		Make("Background", 0, 0).AddComponent<SpriteRenderer>();
		// The record key is the scene name plus _best, so each level keeps its own record: a
		// record of 30 in Endless still leaves Score at 0.
		Text("BestScore", "", 0, 4.2f, White).gameObject.AddComponent<bestScore>().thisLevelDataSave = name + "_best";
		return b;
	}

	static void Tutorial() {
		Level("Tutorial", 1, 4, 4, 1, 8, 0, 10, 30, 0, null, "SCORE\n30");
		// The overlay carries the scene's own name. Its collider is what the tests click to let
		// the level start.
		GameObject overlay = Make("Tutorial", 0, 0);
		overlay.AddComponent<SpriteRenderer>();
		overlay.AddComponent<BoxCollider>();
		overlay.AddComponent<Tutorial>();
		Text("TutorialText", "SWIPE: THE TILES FALL THAT WAY.\nTHREE OF A COLOUR IN A LINE ARE CUT.\nCLICK TO PLAY.", 0, 0, Color.black);
		Make("sphere", 0, -1).AddComponent<SpriteRenderer>();
	}

	static void Final() {
		Level("Final", 2, 5, 5, 1, 10, 0, 12, 0, 2, "Rain", "CUT\n2 LINES");
		Text("FinalQuote", "THE LAST LINE", 0, -3.5f, White).gameObject.AddComponent<FinalQuote>();
	}
}
