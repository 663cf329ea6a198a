// One test for each job of shared/JOBS.md, through Scene01 as the example builds and plays it, then the rules they rest on.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests share the stubs' static state (GUI.drawn, Input.held, the Random generator,
/// Application flags), so the assembly attribute above runs them one at a time.
/// </summary>
public class GameTests
{
	private Player player;

	/// <summary>
	/// Looked up on the current scene each time, so after Player rebuilds Scene01 it gives the new
	/// script.
	/// </summary>
	private LettersScript Letters => player.scene.GetComponent<LettersScript>();

	/// <summary>
	/// Texture draws carry null text, so only labels remain.
	/// </summary>
	private static List<string> Labels => GUI.drawn.Where(draw => draw.text != null).Select(draw => draw.text).ToList();

	// Loads Scene01 with a fixed board and clicks "Start Game".
	private void StartGame(int seed, bool android = false)
	{
		// Seeding before the Player is built makes the board that follows repeatable for a given
		// seed.
		UnityEngine.Random.InitState(seed);
		player = new Player(android);
		// 0.2 s at the 1/30 s step is 6 frames.
		player.Wait(0.2f);
		// The button's y differs between the 500x650 desktop screen and the 720x1280 Android one;
		// x is the screen's middle, 250 or 360.
		player.Click(Screen.width / 2, android ? 490 : 290);
	}

	// The board as the last frame drew it: its letters, and each tile's top left corner.
	private (char[,] letters, Vector2[,] corners) Board()
	{
		// Any one-character label counts as a tile; the longer labels are texts such as scores and
		// countdowns.
		List<GUI.Draw> tiles = GUI.drawn.Where(draw => draw.text?.Length == 1).ToList();
		// The sorted distinct x values give the column indices and the y values the row indices,
		// so letters is indexed [column, row].
		List<float> xs = tiles.Select(tile => tile.rect.x).Distinct().OrderBy(x => x).ToList();
		List<float> ys = tiles.Select(tile => tile.rect.y).Distinct().OrderBy(y => y).ToList();
		char[,] letters = new char[xs.Count, ys.Count];
		Vector2[,] corners = new Vector2[xs.Count, ys.Count];
		foreach (GUI.Draw tile in tiles)
		{
			// IndexOf matches exactly, which holds because xs and ys are taken from these same
			// rects.
			int x = xs.IndexOf(tile.rect.x), y = ys.IndexOf(tile.rect.y);
			letters[x, y] = tile.text[0];
			corners[x, y] = new Vector2(tile.rect.x, tile.rect.y);
		}
		return (letters, corners);
	}

	// The dictionary words of 3 to 5 letters in the board's columns and rows, each as its tiles.
	private List<List<(int x, int y)>> Words(char[,] letters)
	{
		// Every column, then every row, each as a list of tiles in order.
		List<List<(int x, int y)>> lines = new List<List<(int x, int y)>>();
		int width = letters.GetLength(0), height = letters.GetLength(1);
		for (int x = 0; x < width; x++)
		{
			lines.Add(Enumerable.Range(0, height).Select(y => (x, y)).ToList());
		}
		for (int y = 0; y < height; y++)
		{
			lines.Add(Enumerable.Range(0, width).Select(x => (x, y)).ToList());
		}
		List<List<(int x, int y)>> words = new List<List<(int x, int y)>>();
		foreach (List<(int x, int y)> line in lines)
		{
			for (int start = 0; start < line.Count; start++)
			{
				// Each window of 3 to 5 tiles that fits the line is tried; a line of 6 gives
				// 3+3+2+1 = 9 windows, so overlapping words and a word inside a longer one are all
				// listed.
				for (int length = 3; length <= 5 && start + length <= line.Count; length++)
				{
					List<(int x, int y)> tiles = line.GetRange(start, length);
					if (Letters.IsWord(new string(tiles.Select(tile => letters[tile.x, tile.y]).ToArray())))
					{
						words.Add(tiles);
					}
				}
			}
		}
		return words;
	}

	// The first swap of a tile with its right or lower neighbour after which the board's words satisfy wanted.
	private ((int x, int y) a, (int x, int y) b, List<List<(int x, int y)>> words)? FindSwap(char[,] letters, System.Func<List<List<(int x, int y)>>, bool> wanted)
	{
		for (int x = 0; x < letters.GetLength(0); x++)
		{
			for (int y = 0; y < letters.GetLength(1); y++)
			{
				// Only the right and lower neighbours are tried, so each adjacent pair is tested
				// once; the filter drops neighbours beyond the edge.
				foreach ((int x, int y) b in new[] { (x + 1, y), (x, y + 1) }.Where(b => b.Item1 < letters.GetLength(0) && b.Item2 < letters.GetLength(1)))
				{
					// A copy, so letters stays as dealt for the next candidate swap.
					char[,] swapped = (char[,])letters.Clone();
					(swapped[x, y], swapped[b.x, b.y]) = (letters[b.x, b.y], letters[x, y]);
					List<List<(int x, int y)>> words = Words(swapped);
					if (wanted(words))
					{
						// The first match in column-major order wins.
						return ((x, y), b, words);
					}
				}
			}
		}
		return null;
	}

	// Starts games from seed 1 on until the board has a swap that gives the wanted words, and makes that swap.
	private List<List<(int x, int y)>> SwapFor(System.Func<List<List<(int x, int y)>>, bool> wanted)
	{
		// No upper bound: if no seed yields a wanted swap, this never returns.
		for (int seed = 1; ; seed++)
		{
			StartGame(seed);
			(char[,] letters, Vector2[,] corners) = Board();
			var swap = FindSwap(letters, wanted);
			if (swap != null)
			{
				Click(corners[swap.Value.a.x, swap.Value.a.y]);
				Click(corners[swap.Value.b.x, swap.Value.b.y]);
				// 0.5 s, 15 frames, for the swap to finish before the board is read again.
				player.Wait(0.5f);
				return swap.Value.words;
			}
		}
	}

	private void Click(Vector2 corner)
	{
		// 25 pixels in from the corner is the middle of a 50x50 tile.
		player.Click(corner.x + 25, corner.y + 25);
	}

	private static bool Drawn(float x, float y, float width, float height, Color? color = null)
	{
		// Rects compare exactly; Color has no Equals of its own, so struct equality compares r, g,
		// b and a.
		return GUI.drawn.Any(draw => draw.texture != null && draw.rect.x == x && draw.rect.y == y && draw.rect.width == width && draw.rect.height == height
			&& (color == null || draw.color.Equals(color.Value)));
	}

	// A word's outline: its top and left bars, 5 pixels outside its tiles.
	private static bool Outlined(List<(int x, int y)> word, Vector2[,] corners)
	{
		// word[^1] is the word's last tile; with first.x 100 and last.x 200 the top bar runs from
		// 95 with width 160, ending 5 pixels past the last tile's right edge at 250.
		Vector2 first = corners[word[0].x, word[0].y], last = corners[word[^1].x, word[^1].y];
		// Both bars are checked whatever the word's direction; the across extent of a row word is
		// 0, giving a 60-pixel bar.
		return Drawn(first.x - 5, first.y - 5, last.x - first.x + 60, 3) && Drawn(first.x - 5, first.y - 5, 3, last.y - first.y + 60);
	}

	private int Countdown()
	{
		// "Round 1 of 3 : " is 15 characters, so the rest is the seconds left; Single throws
		// unless exactly one such label is drawn.
		return int.Parse(Labels.Single(label => label.StartsWith("Round 1 of 3 : ")).Substring(15));
	}

	[Fact]
	public void MainMenuShowsStartGame()
	{
		player = new Player(false);
		player.Wait(0.2f);
		Assert.Contains("Start Game", Labels);
		Assert.True(Drawn(100, 30, 300, 100));
	}

	[Fact]
	public void StartGameDealsABoardWithNoWordAndStartsRoundOne()
	{
		StartGame(1);
		(char[,] letters, _) = Board();
		// 30 tiles in 5 columns, so 6 rows.
		Assert.Equal(30, letters.Length);
		Assert.Equal(5, letters.GetLength(0));
		Assert.Empty(Words(letters));
		Assert.Contains("Round 1 of 3 : 25", Labels);
		Assert.Contains("Total Points = 0", Labels);
		Assert.Contains("Slide letters to make words.", Labels);
		Assert.Contains(player.TakePlayed(), clip => clip.StartsWith("GameSong"));
	}

	[Fact]
	public void ClickingATileThenItsNeighbourSwapsThem()
	{
		StartGame(2);
		(char[,] before, Vector2[,] corners) = Board();
		Click(corners[0, 0]);
		// Tile (2,2) is not next to (0,0), so the test expects the selection to move instead of a
		// swap.
		Click(corners[2, 2]); // not a neighbour: the selection moves
		player.Wait(0.5f);
		Assert.Equal(before, Board().letters);
		// The red 60x60 frame 5 pixels outside tile (2,2) marks it as selected.
		Assert.True(Drawn(corners[2, 2].x - 5, corners[2, 2].y - 5, 60, 60, Color.red));
		Click(corners[2, 3]);
		player.Wait(0.5f);
		char[,] after = Board().letters;
		// (2,2) and (2,3) are vertical neighbours, so their letters should trade places.
		Assert.Equal((before[2, 3], before[2, 2]), (after[2, 2], after[2, 3]));
		Assert.Contains(player.TakePlayed(), clip => clip.StartsWith("woosh"));
	}

	[Fact]
	public void OnAndroidADragToANeighbourSwapsThem()
	{
		StartGame(3, android: true);
		(char[,] before, Vector2[,] corners) = Board();
		// Starts inside tile (1,1) and ends inside its right neighbour (2,1), the mouse held
		// throughout.
		player.Drag(corners[1, 1].x + 35, corners[1, 1].y + 35, corners[2, 1].x + 35, corners[2, 1].y + 35);
		player.Wait(0.5f);
		char[,] after = Board().letters;
		Assert.Equal((before[2, 1], before[1, 1]), (after[1, 1], after[2, 1]));
	}

	[Fact]
	public void ASwapThatSpellsWordsHighlightsThemAndOfTwoOverlappingKeepsTheLonger()
	{
		// Two words in one line that share at least two tiles, the only words there.
		List<List<(int x, int y)>> words = SwapFor(found => found.Count == 2 && found[0].Count != found[1].Count
			&& found[0].Intersect(found[1]).Count() >= 2);
		List<(int x, int y)> longer = words.OrderBy(word => word.Count).Last(), shorter = words.OrderBy(word => word.Count).First();
		(_, Vector2[,] corners) = Board();
		Assert.True(Outlined(longer, corners));
		Assert.False(Outlined(shorter, corners));
		foreach ((int x, int y) in longer)
		{
			Assert.True(Drawn(corners[x, y].x, corners[x, y].y, 50, 50, new Color(0, 0.75f, 0, 1)));
		}
	}

	[Fact]
	public void RoundEndScoresTheWordScrollsItAndStartsTheNextRound()
	{
		// Words finds at most 5 letters, so the single word has 4 or 5.
		List<(int x, int y)> word = SwapFor(found => found.Count == 1 && found[0].Count > 3).Single();
		string spelled = new string(word.Select(tile => Board().letters[tile.x, tile.y]).ToArray());
		// A 4-letter word gives 4*10+5 = 45 points, a 5-letter word 5*10+15 = 65.
		int points = word.Count * 10 + (word.Count == 4 ? 5 : 15);
		// Clears earlier clips so only the countdown's beeps are counted.
		player.TakePlayed();
		player.Wait(Countdown() + 1);
		Assert.Equal(6, player.TakePlayed().Count(clip => clip == "beep"));
		player.Wait(1);
		Assert.Contains("Total Points = " + points, Labels);
		Assert.Contains(spelled + " (" + points + " pts.)", Labels);
		Assert.Contains(Labels, label => label.StartsWith("NEW ROUND IN "));
		player.Wait(5);
		Assert.Contains(Labels, label => label.StartsWith("Round 2 of 3 : "));
	}

	[Fact]
	public void GameOverAfterThreeRoundsThenTheRestartBarBringsBackTheMenu()
	{
		StartGame(4);
		// 2*30.5+26 = 87 s, 2610 frames, covering all three rounds.
		player.Wait(2 * 30.5f + 26);
		Assert.Contains("GAME OVER!Total Points 0", Labels);
		Assert.Contains("CLICK HERE TO RESTART!", Labels);
		player.Click(250, 600);
		Assert.Contains("Start Game", Labels);
	}

	[Fact]
	public void PauseStopsTheCountdownResumePlaysOnMainMenuGoesBack()
	{
		StartGame(5);
		player.Wait(1);
		player.Click(20, 20);
		// Read right after the pause click; three more seconds must leave it unchanged.
		int paused = Countdown();
		player.Wait(3);
		Assert.Equal(paused, Countdown());
		Assert.Contains("Main Menu", Labels);
		player.Click(250, 190);
		player.Wait(2);
		Assert.True(Countdown() < paused);
		player.Click(20, 20);
		player.Click(250, 390);
		player.Wait(0.5f);
		Assert.Contains("Start Game", Labels);
	}

	[Fact]
	public void LoadWordsKeepsWordsFromTheMinimumToUnderTheMaximumUpperCased()
	{
		LettersScript letters = new GameObject("Words").AddComponent<LettersScript>();
		// The mix of \n and \r\n line ends and lower and mixed case checks the trimming and
		// upper-casing.
		letters.asset = new TextAsset("at\ncat\r\nhouse\nzebras\nDog");
		// With no Player, Start is sent to this lone object by hand.
		letters.gameObject.SendMessage("Start");
		// The test expects the first argument to act as the exclusive maximum and the second as
		// the minimum: 3 to 5 letters kept.
		letters.LoadWords(6, 3);
		Assert.True(letters.IsWord("CAT") && letters.IsWord("HOUSE") && letters.IsWord("DOG"));
		Assert.False(letters.IsWord("AT") || letters.IsWord("ZEBRAS") || letters.IsWord("COT"));
	}

	[Fact]
	public void GetRandomLetterDealsOnlyLettersOfTheBag()
	{
		UnityEngine.Random.InitState(6);
		LettersScript letters = new GameObject("Bag").AddComponent<LettersScript>();
		letters.asset = new TextAsset("");
		letters.gameObject.SendMessage("Start");
		// 3000 draws from seed 6, repeatable, and enough that every letter of A to Z is expected
		// to appear.
		List<string> dealt = Enumerable.Range(0, 3000).Select(_ => letters.GetRandomLetter()).ToList();
		Assert.All(dealt, letter => Assert.Matches("^[A-Z]$", letter));
		Assert.Equal(26, dealt.Distinct().Count());
	}
}
