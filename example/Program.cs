/*
 * Runs the tutorial from the console. The mode comes from the single command-line argument and is
 * stored in PlayerPrefs before the scene is built. After the first settle the board is printed.
 * Then each input line of tile names is played as one drag, followed by a settle and a reprint.
 * This repeats until a level is loaded or input ends.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

// Plays the interactive tutorial in the console. Unity's part (the scene, the frames and the touch
// screen) is done here with the engine stand-in's Host; the tutorial itself is the game's own code.
if (args.Length != 1 || !Enum.TryParse(args[0], true, out Mode mode) || mode > Mode.Multiples)
{
	Console.WriteLine("Usage: dotnet run --project example -- Rush|Sum|Multiples");
	return 1;
}
PlayerPrefs.SetInt("PlayMode", (int)mode);
PlayerPrefs.SetInt("IsTutorial", 0);
InGameTutorialController tutorial = TutorialScene.Build();
Host.Run(TutorialScene.SettleSeconds);
Print(tutorial);
Console.WriteLine("Type the tiles of a drag in order, such as: Box24 Box19 (one tile is a tap).");

string line;
// Short-circuiting means no more input is read once a level has been loaded; the loop also ends
// when ReadLine gives null at the end of input.
while (Application.loadedLevelName == null && (line = Console.ReadLine()) != null)
{
	string[] names = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (names.Length == 0)
		continue;
	// Drag checks every name before any touch is played, so an unknown name plays nothing and
	// skips the settle.
	if (!TutorialScene.Drag(names))
	{
		Console.WriteLine("Unknown box in: " + line);
		continue;
	}
	Host.Run(TutorialScene.SettleSeconds);
	if (Application.loadedLevelName == null)
		Print(tutorial);
}
Console.WriteLine(Application.loadedLevelName == null ? "End of input." : "Level loaded: " + Application.loadedLevelName);
return 0;

static void Print(InGameTutorialController tutorial)
{
	Console.WriteLine();
	// Tiles are numbered row by row from 1, so row 2, column 3 is Box13.
	for (int row = 0; row < 5; row++)
	{
		string tiles = "";
		for (int column = 1; column <= 5; column++)
		{
			GameObject tile = GameObject.Find("Box" + (row * 5 + column));
			// Each cell is the tile name right-aligned in seven characters, a colon, the tile's
			// number text, then * if it flashes or a space if not.
			tiles += string.Format("{0,7}:{1}{2}", tile.name, tile.GetComponentInChildren<TextMesh>().text, IsFlashing(tile) ? "*" : " ");
		}
		Console.WriteLine(tiles);
	}
	Console.WriteLine("(* flashes)   Target: " + GameObject.Find("Topics").GetComponentInChildren<TextMesh>().text);
	// Strips NGUI colour tags, both six-hex-digit colours and [-], so only the formula's plain
	// text is printed.
	Console.WriteLine("Formula: " + Regex.Replace(tutorial.formula.text, @"\[([0-9A-Fa-f]{6}|-)\]", ""));
	Console.WriteLine(GameObject.Find("s_time").GetComponent<UILabel>().text + ": " + tutorial.time.text + "   " + GameObject.Find("s_score").GetComponent<UILabel>().text + ": " + tutorial.attemptNo.text);
	// While the well-done bar is active, its message replaces the tutorial bar's message.
	UILabel banner = tutorial.wellTutorialBar.gameObject.activeSelf ? tutorial.wellTutorialBarMessage : tutorial.tutorialBarMessage;
	Console.WriteLine("Banner: " + banner.text);
}

// A flashing tile has an effect box over it whose own spin is turned off.
static bool IsFlashing(GameObject tile)
{
	// Every object is scanned, and a match needs x and y within 0.01 of the tile; z is ignored.
	foreach (GameObject go in Host.objects)
	{
		EffectBox effect = go.GetComponent<EffectBox>();
		if (effect != null && !effect.enabled && Mathf.Abs(go.transform.position.x - tile.transform.position.x) < 0.01f && Mathf.Abs(go.transform.position.y - tile.transform.position.y) < 0.01f)
			return true;
	}
	return false;
}
