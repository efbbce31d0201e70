// The start: loads the first scene of the build, then reads one command a line from standard input
// and runs the frames it takes, until the input ends. See README.md for the commands.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	public static void Main() {
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Trim().Split(' ', 2);
			string arg = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0]) {
			case "": break;
			case "key": Key(arg); break;
			case "swipe":
				float[] p = Array.ConvertAll(arg.Split(' ', StringSplitOptions.RemoveEmptyEntries), s => float.Parse(s, CultureInfo.InvariantCulture));
				Engine.Swipe(new Vector2(p[0], p[1]), new Vector2(p[2], p[3]));
				break;
			case "click": if (!Engine.Click(arg)) Console.WriteLine("nothing to click named " + arg); break;
			case "wait": Engine.Wait(float.Parse(arg, CultureInfo.InvariantCulture)); break;
			case "load": Engine.Load(arg); break;
			case "show": Console.Write(Show()); break;
			default: Console.WriteLine("unknown command: " + line); break;
			}
		}
		PlayerPrefs.Save(); // the engine also saves on quit
	}

	static void Key(string name) {
		switch (name) {
		case "up": Engine.Key(KeyCode.UpArrow); break;
		case "down": Engine.Key(KeyCode.DownArrow); break;
		case "left": Engine.Key(KeyCode.LeftArrow); break;
		case "right": Engine.Key(KeyCode.RightArrow); break;
		case "escape": Engine.Key(KeyCode.Escape); break;
		default: Console.WriteLine("unknown key: " + name); break;
		}
	}

	/// <summary>The scene's name, each visible text in view (a menu button's label saying whether it
	/// shakes) and on a level the board, top row first, a bomb marked with *.</summary>
	public static string Show() {
		string s = "scene " + Application.loadedLevelName + "\n";
		Vector3 cam = GameObject.Find("Main Camera").transform.position;
		foreach (GameObject o in Engine.Objects) {
			TextMesh t = o.GetComponent<TextMesh>();
			if (t == null || t.text.Trim() == "" || t.color.a < .05f || !Engine.InView(cam, o.transform.position)) continue;
			s += o.name + ": " + t.text.Trim().Replace("\n", " / ");
			LevelButton lb = o.transform.parent?.gameObject.GetComponent<LevelButton>();
			if (lb != null) s += lb.IsRunning("_shake") ? "  (shaking)" : "  (still)";
			s += "\n";
		}
		GameObject bo = GameObject.Find("Board");
		if (bo == null) return s;
		Board b = bo.GetComponent<Board>();
		s += $"board: state {Board.gameState}, moves {b.moves}, score {b.score}, lines {b.totLinesCut}, jelly {b.numberOfJelly}, tiles {b.numberOfTiles}\n";
		for (int y = b.boardY - 1; y >= 0; y--) {
			s += "  ";
			for (int x = 0; x < b.boardX; x++) {
				Tile tile = b.board[x, y]?.GetComponent<Tile>();
				s += tile == null ? ". " : tile.rndBlockNumber + (tile.SpecialFeature == 2 ? "*" : " ");
			}
			s += "\n";
		}
		return s;
	}
}
