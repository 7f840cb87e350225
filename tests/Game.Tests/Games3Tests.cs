/*
 * Plays Snake and Watch Out through GameProcess and checks each mini-game's piece of the log, from
 * its entry line to the next load of scene 1, and then the main scene after it. The starting coins
 * are 1000, the coins won are added on return, and the living percentage rises by 20, capped at
 * 100. Head reads one "show Tabla" listing and finds the head's cell, so tests can compare where
 * the snake is. The in-process class calls PromeniBoju directly on a bare component.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The mini-games Snake (scene 7) and Watch Out (scene 8), entered from the main scene's mini-games menu.</summary>
public class Games3Tests
{
	/// <summary>
	/// Showing IconAnimLiving before the game gives the first of the two percentages paired later.
	/// </summary>
	static readonly string[] EnterSnake = { "wait 3", "show IconAnimLiving", "tap GameConsole", "wait 1", "tap Snake", "wait 1" };

	/// <summary>Up, left, down into its own body, whether the snake heads right or up; the last key is one it ignores.</summary>
	static readonly string[] Crash = { "key UpArrow", "key LeftArrow", "key DownArrow", "key RightArrow", "wait 1" };

	[Fact]
	public void SnakeIsSteeredScoresIsRevivedByVideoRestartsAndPaysItsCoinsIntoTheMainScene()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			// LeftArrow while heading right is ignored, so the first board shown still has
			// GlavaDesno.
			var commands = new List<string>(EnterSnake) { "tap Objasnjenje", "wait 1.5", "key LeftArrow", "show Tabla" };
			// Up a row and right along it, over the whole board: once by button and swipe (a swipe turns it at its next step,
			// so it may go up two rows), then by keys and by buttons.
			commands.AddRange(new[] { "wait 1.8", "tap Gore", "swipe 300 0", "wait 0.3", "show Tabla" });
			// Eighteen rows, one for each board row, alternating keys with buttons.
			for (int row = 0; row < 18; row++)
				commands.AddRange(row % 2 == 0 ? new[] { "wait 1.8", "key UpArrow", "key RightArrow" } : new[] { "wait 1.8", "tap Gore", "tap Desno" });
			commands.AddRange(new[] { "wait 0.3", "tap PauzaDugme", "show Dijalozi", "tap ResumeDugme1", "wait 1.5" });
			commands.AddRange(Crash);
			commands.AddRange(new[] { "tap YesDugme", "wait 3" });
			commands.AddRange(Crash);
			commands.AddRange(new[] { "show KrajEkran", "tap RestartDugme", "wait 1", "tap Objasnjenje", "wait 1.5" });
			commands.AddRange(Crash);
			commands.AddRange(new[] { "tap NoDugme", "show KrajEkran", "tap QuitDugme", "wait 2", "prefs coinsCount", "tap XButton", "wait 1",
				"show IconAnimLiving" });
			string output = game.Run(commands.ToArray());

			string snake = output.Substring(output.IndexOf("Ulaz Snake"), output.IndexOf("Loader: loading scene 1", output.IndexOf("Ulaz Snake")) - output.IndexOf("Ulaz Snake"));
			Assert.DoesNotContain("Exception", snake);
			Assert.StartsWith("GlavaDesno", Head(output, 0).Value);
			// Key % 18 is y in x * 18 + y, so the two shown heads must differ in that coordinate;
			// the head must also face right again.
			Assert.NotEqual(Head(output, 0).Key % 18, Head(output, 1).Key % 18);
			Assert.EndsWith("Desno", Head(output, 1).Value);
			Assert.Contains("Dijalozi\n  PauzaEkran", output);
			Assert.Contains("[platform] PustiVideoReklame(aaa)", snake);
			Assert.Contains("vraca zmiju", snake);
			int score = int.Parse(Regex.Match(snake, "ScoreZaSnakes: (\\d+)").Groups[1].Value);
			int coins = int.Parse(Regex.Match(snake, "\n  Coins \"(\\d+)\"").Groups[1].Value);
			Assert.True(score >= 5 && coins >= 1, snake);
			Assert.Contains("\n  Best \"" + score + "\"", snake.Substring(snake.LastIndexOf("KrajEkran")));
			Assert.Contains("\n  Score \"0\"", snake.Substring(snake.LastIndexOf("KrajEkran")));
			Assert.Contains("ConstSet.coinsfromminigames : " + coins, output);
			// The player starts with 1000 coins. For example, 3 coins won must show "coinsCount =
			// 1003".
			Assert.Contains("coinsCount = " + (1000 + coins), output);
			MatchCollection living = Regex.Matches(output, "IconAnimLiving\n  Icon\n  Percent\n    Text \"(\\d+)%\"");
			// The living percentage rises by 20 but stops at 100; for example, 90% becomes 100%,
			// not 110%.
			Assert.Equal(Math.Min(100, int.Parse(living[0].Groups[1].Value) + 20), int.Parse(living[1].Groups[1].Value));
			Assert.Equal(score.ToString(), game.Prefs()["highscoreZmija"]);
			Assert.Equal("0", game.Prefs()["brojKoina"]);
		}
	}

	[Fact]
	public void PausingSnakeDuringItsCountdownHoldsTheSnakeUntilResumed()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			// Escape during the countdown pauses it, so the board shown three seconds later must
			// have the head in the same cell. After ResumeDugme1 and two more seconds, it must
			// have moved.
			var commands = new List<string>(EnterSnake) { "show Tabla", "tap Objasnjenje", "key Escape", "wait 3", "show Tabla", "tap ResumeDugme1",
				"wait 2", "show Tabla" };
			string output = game.Run(commands.ToArray());

			int start = Head(output, 0).Key;
			Assert.Equal(start, Head(output, 1).Key);
			Assert.NotEqual(start, Head(output, 2).Key);
		}
	}

	[Fact]
	public void WatchOutTeachesThenJumpsRunnersByTapsScoresKeepsItsBestAndPaysItsCoinsIntoTheMainScene()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			string output = game.Run("wait 3", "show IconAnimLiving", "tap GameConsole", "wait 1", "tap WatchOut", "wait 1",
				"show Objasnjenje", "tap LeftHalf", "tap LeftHalf", "tap LeftHalf", "tap LeftHalf",
				// three rounds: each tap just before the runners meet; the second tap on the left is one too many
				"wait 0.45", "tap RightHalf", "wait 1.65", "tap LeftHalf", "tap LeftHalf", "wait 1.5", "tap RightHalf",
				"wait 3", "show KrajEkran", "tap RestartDugme", "wait 1",
				"show Objasnjenje", "tap LeftHalf", "tap PauzaDugme", "show PauzaEkran", "wait 2", "tap ResumeDugme", "wait 3",
				"show KrajEkran", "tap QuitDugme", "wait 2", "prefs coinsCount", "tap XButton", "wait 1", "show IconAnimLiving");

			string watch = output.Substring(output.IndexOf("Ulaz Watch Out"), output.IndexOf("Loader: loading scene 1", output.IndexOf("Ulaz Watch Out")) - output.IndexOf("Ulaz Watch Out"));
			Assert.DoesNotContain("Exception", watch);
			Assert.Contains("Objasnjenje\n  Sredina\n    Tekst \"Avoid the obstacles!\"", watch);
			Assert.Contains("Objasnjenje\n  Tap\n    Tekst \"Tap to start\"", watch);
			Assert.Single(Regex.Matches(watch, "KlikLevo"));
			// The first round scores 6, which is also the best, and pays 6 coins. The round after
			// the restart scores 0 while the best stays 6.
			Assert.Contains("  Score \"6\"\n  Best \"6\"\n  Coins \"6\"", watch);
			Assert.Contains("PauzaEkran\n  KlikZvuk\n  Tekst \"Paused\"", watch);
			Assert.Contains("  Score \"0\"\n  Best \"6\"\n  Coins \"0\"", watch);
			Assert.Equal(2, Regex.Matches(watch, "ScoreZaWatchOut: 6").Count);
			Assert.Contains("ConstSet.coinsfromminigames : 6", output);
			Assert.Contains("coinsCount = 1006", output);
			MatchCollection living = Regex.Matches(output, "IconAnimLiving\n  Icon\n  Percent\n    Text \"(\\d+)%\"");
			Assert.Equal(Math.Min(100, int.Parse(living[0].Groups[1].Value) + 20), int.Parse(living[1].Groups[1].Value));
			Assert.Equal("6", game.Prefs()["HighScoreWatch"]);
			Assert.Equal("0", game.Prefs()["brojKoina"]);
		}
	}

	/// <summary>The board cell (numbered as KontrolaMatriceExpert makes them, x * 18 + y) with the head, and its piece, in the n-th `show Tabla`.</summary>
	static KeyValuePair<int, string> Head(string output, int n)
	{
		// This scans every line: shown counts Tabla headers, and cell counts the "  Polje" lines
		// under the n-th header from 0.
		string[] lines = output.Split('\n');
		int shown = -1, cell = -1;
		foreach (string line in lines)
		{
			if (line == "Tabla") { shown++; cell = -1; continue; }
			// A cell of -2 means the n-th listing has ended, so every line up to the next header
			// is skipped.
			if (shown != n || cell == -2) continue;
			// Each Polje line moves to the next cell. A Glava line beneath it returns that cell,
			// and any other line with less indent ends the listing.
			if (line.StartsWith("  Polje")) cell++;
			else if (line.StartsWith("    Glava")) return new KeyValuePair<int, string>(cell, line.Trim());
			else if (!line.StartsWith("    ")) cell = -2;
		}
		// Reached when the n-th listing has no head or there are fewer than n + 1 listings.
		throw new InvalidOperationException("no head in show Tabla " + n);
	}
}

/// <summary>Rules of the mini-games Snake and Watch Out, on the game's classes in this process.</summary>
[Collection("engine")]
public class Games3EngineTests
{
	[Fact]
	public void WatchOutStepsItsBackgroundThroughItsColoursAndStartsOverAfterTheLast()
	{
		KontrolaWatchOut game = new GameObject("Kontrola", typeof(KontrolaWatchOut)).GetComponent<KontrolaWatchOut>();
		game.Belo = new GameObject("Pozadina", typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		game.Boje = new[] { Color.white, Color.yellow, Color.cyan };
		// With three colours, i % 3 runs 1, 2, 0, 1. The third call must wrap back to the first
		// colour and the fourth must move on again.
		for (int i = 1; i <= 4; i++)
		{
			game.PromeniBoju();
			Assert.Equal(game.Boje[i % 3], game.Belo.color);
		}
	}
}
