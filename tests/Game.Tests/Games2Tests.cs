using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>X-O and Spikes played from the main scene's mini-games menu, through the built program.</summary>
public class Games2Tests
{
	/// <summary>From the start to the mini-games menu, the coins noted on the way.</summary>
	static readonly string[] ToTheMenu = { "tap Dialogs/VolumeAndroid/XButton", "wait 60", "prefs coinsCount", "tap GameConsole", "wait 1" };

	/// <summary>
	/// The X-O player's moves, each the first free cell of its list: the other taps of a move come while the bot is
	/// to move and count for nothing, as do taps on taken cells.
	/// </summary>
	static readonly int[][] Moves = { new[] { 4, 3, 5, 1, 0 }, new[] { 0, 1, 4, 7, 5 }, new[] { 6, 8, 4, 3, 2 } };

	static IEnumerable<string> PlayTheBot(int turns)
	{
		for (int t = 0; t < turns; t++)
		{
			foreach (int cell in Moves[t % Moves.Length])
				yield return "tap Polje" + cell;
			yield return "wait 0.6";
		}
	}

	static int Pref(string output, string key)
	{
		return int.Parse(Regex.Match(output, "\n" + key + " = (\\d+)").Groups[1].Value);
	}

	/// <summary>What each `show NAME` printed: the lines under NAME.</summary>
	static string[] Shown(string output, string name)
	{
		return Regex.Matches(output, "(?m)^" + name + "\n((?:  .*\n)*)").Select(m => m.Groups[1].Value).ToArray();
	}

	/// <summary>A shown board, cell by cell: X, O or '.'.</summary>
	static string Board(string shown)
	{
		char[] cells = ".........".ToCharArray();
		foreach (Match m in Regex.Matches(shown, "  Polje(\\d)\n    ([XO])\n"))
			cells[int.Parse(m.Groups[1].Value)] = m.Groups[2].Value[0];
		return new string(cells);
	}

	[Fact]
	public void XOPlaysTheBotAtEachDifficultyCountsWinsLossesAndDrawsPlaysTwoPlayersAndCarriesTheCoinsHome()
	{
		string[] levels = { "Easy", "Medium", "Hard", "Expert" };
		// most turns at Easy, where the bot loses and draws most often
		int[] turns = { 180, 18, 30, 30 };
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			var commands = new List<string>(ToTheMenu) { "tap XO", "wait 1", "prefs EnergyLiving",
				// a tap on a taken cell: no move, and the bot does not answer it
				"tap Polje4", "wait 0.6", "show Singleplayer", "tap Polje4", "wait 0.6", "show Singleplayer" };
			for (int i = 0; i < levels.Length; i++)
			{
				commands.AddRange(new[] { "wait 2.2", "tap " + levels[i], "wait 0.6" });
				commands.AddRange(PlayTheBot(turns[i]));
			}
			commands.AddRange(new[] { "wait 2.2", "show Singleplayer", "prefs coinsCount",
				// two players: the one who starts takes the top row; then a draw
				"tap 2PL", "show Multiplayer", "tap Polje0", "tap Polje3", "tap Polje1", "tap Polje4", "tap Polje2", "show Multiplayer",
				"wait 2.2" });
			foreach (int cell in new[] { 0, 1, 2, 4, 3, 5, 7, 6, 8 })
				commands.Add("tap Polje" + cell);
			// back to one player, and out by the back button
			commands.AddRange(new[] { "show Multiplayer", "wait 2.2", "show Multiplayer", "tap 1PL", "show GLAVNI", "key Escape", "wait 2",
				"prefs coinsCount", "prefs" });
			string output = game.Run(commands.ToArray());

			string played = output.Substring(0, output.IndexOf("Loader: loading scene 1", output.IndexOf("Ulaz X-O")));
			Assert.DoesNotContain("Exception", played);
			Assert.Contains("Tekst \"Easy\"", played);
			string[] single = Shown(played, "Singleplayer");
			Assert.NotEqual('.', Board(single[0])[4]);
			Assert.Equal(single[0], single[1]);

			// every difficulty played; the counts add up, are shown and kept; wins paid 2 coins (5 at Expert)
			int x = 0, o = 0, draws = 0, coins = 0;
			foreach (string level in levels)
			{
				int won = Pref(output, "brojPobedaX" + level), lost = Pref(output, "brojPobedaO" + level), drawn = Pref(output, "brojNereseno" + level);
				Assert.True(won + lost + drawn > 0, level + " was not played");
				x += won;
				o += lost;
				draws += drawn;
				coins += won * (level == "Expert" ? 5 : 2);
			}
			Assert.True(x > 0 && o > 0 && draws > 0, "wins " + x + ", losses " + o + ", draws " + draws);
			Assert.Equal(new[] { x, o, draws }, new[] { Pref(output, "brojPobedaX"), Pref(output, "brojPobedaO"), Pref(output, "brojNereseno") });
			Assert.Contains("BrojPobedaX \"" + x + "\"\n  BrojPobedaO \"" + o + "\"\n  BrojNereseno \"" + draws + "\"", single[2]);
			MatchCollection coinCounts = Regex.Matches(output, "coinsCount = (\\d+)");
			Assert.Equal(int.Parse(coinCounts[0].Groups[1].Value) + coins, int.Parse(coinCounts[1].Groups[1].Value));
			Assert.Equal(coinCounts[1].Groups[1].Value, coinCounts[2].Groups[1].Value);

			// two players: a win for the one who started, a draw, counted apart from the bot's games; back to one player
			string[] multi = Shown(played, "Multiplayer");
			Assert.Contains("BrojPobedaX \"0\"\n  BrojPobedaO \"0\"\n  BrojNereseno \"0\"", multi[0]);
			Assert.Contains("Linija0", multi[1]);
			Assert.Contains("Pobedio \"Wins!\"", multi[1]);
			Assert.Contains("Nereseno \"Draw!\"", multi[2]);
			Assert.DoesNotContain("Poruka", multi[3]);
			Assert.Equal(1, Pref(output, "brojPobedaXMulti") + Pref(output, "brojPobedaOMulti"));
			Assert.Equal(1, Pref(output, "brojNeresenoMulti"));
			string back = Shown(played, "GLAVNI")[0];
			Assert.Contains("GornjiSingle", back);
			Assert.DoesNotContain("GornjiMulti", back);
			Assert.Contains("BrojPobedaX \"" + x + "\"", back);

			Assert.True(int.Parse(game.Prefs()["EnergyLiving"]) > Pref(output, "EnergyLiving"));
		}
	}

	/// <summary>
	/// One life of Spikes: a tap (on the floor or a wall, where a tap lands in the game) about every 0.83 seconds, which
	/// keeps the fish about level, sometimes a little sooner or later; then no more taps, and it falls.
	/// </summary>
	static IEnumerable<string> Swim()
	{
		string[] taps = { "tap Quad", "tap levo", "tap desno" }, waits = { "wait 0.733", "wait 0.733", "wait 0.6", "wait 0.85" };
		for (int i = 0; i < 30; i++)
		{
			yield return taps[i % taps.Length];
			yield return waits[i % waits.Length];
		}
		yield return "wait 3";
	}

	[Fact]
	public void SpikesScoresTheWallsOffersARevivedSwimKeepsTheBestAndCarriesTheCoinsHome()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			var commands = new List<string>(ToTheMenu) { "tap Spikes", "wait 1", "prefs EnergyLiving", "show Objashnjenje", "tap Quad",
				// a finger put on the pause button and lifted off it: no pause; then the back button, the pause button and
				// the app sent away each pause, and the game goes on
				"press PauzaDugme", "release levo", "show PauzaMeni", "key Escape", "show PauzaMeni", "wait 1", "key Escape",
				"tap PauzaDugme", "show PauzaMeni", "tap ResumeDugme", "pause", "resume", "wait 1", "show PauzaMeni", "tap ResumeDugme",
				"show HUD" };
			// the first loss: the video, a tap, the same game goes on; then no video (No, the back button, No)
			commands.AddRange(Swim());
			commands.AddRange(new[] { "show revievEkran", "tap YesDugme", "wait 0.5", "show Objashnjenje", "tap RevivekKolajder" });
			commands.AddRange(Swim());
			foreach (string no in new[] { "tap NoDugme", "key Escape", "tap NoDugme" })
			{
				commands.AddRange(new[] { "show KrajEkran", "tap RestartDugme", "wait 1" });
				commands.AddRange(Swim());
				commands.AddRange(new[] { "show revievEkran", no });
			}
			commands.AddRange(new[] { "show KrajEkran", "tap QuitDugme", "wait 2", "prefs coinsCount", "prefs brojKoina" });
			string output = game.Run(commands.ToArray());

			string played = output.Substring(0, output.IndexOf("Loader: loading scene 1", output.IndexOf("Ulaz Spikes")));
			Assert.DoesNotContain("Exception", played);
			Assert.Contains("TapToSwim \"Tap to swim\"", played);
			int started = played.IndexOf("\nObjashnjenje\n");
			Assert.True(played.IndexOf("no such active object", started) < played.IndexOf("\nPauzaMeni\n", started));
			Assert.Equal(3, Regex.Matches(played, "Pauza \"Paused\"").Count);
			Assert.Contains("Progress", Shown(played, "HUD")[0]);

			Assert.Equal(4, Shown(played, "revievEkran").Count(s => s.Contains("Nastavi \"Continue?\"")));
			Assert.Single(Regex.Matches(played, "\\[platform\\] PustiVideoReklame"));
			Assert.Contains("TapToSwim", Shown(played, "Objashnjenje")[1]);

			MatchCollection ends = Regex.Matches(played, "Score \"(\\d+)\"\\n  Best \"(\\d+)\"\\n  Coins \"(\\d+)\"");
			Assert.Equal(4, ends.Count);
			int best = 0, coins = 0;
			foreach (Match end in ends)
			{
				best = Math.Max(best, int.Parse(end.Groups[1].Value));
				coins += int.Parse(end.Groups[3].Value);
				Assert.Equal(best, int.Parse(end.Groups[2].Value));
			}
			Assert.True(best > 0 && coins > 0, "best " + best + ", coins " + coins);
			Assert.Equal(best.ToString(), game.Prefs()["score"]);

			MatchCollection coinCounts = Regex.Matches(output, "coinsCount = (\\d+)");
			Assert.Equal(int.Parse(coinCounts[0].Groups[1].Value) + coins, int.Parse(coinCounts[1].Groups[1].Value));
			Assert.Contains("brojKoina = 0", output);
			Assert.True(int.Parse(game.Prefs()["EnergyLiving"]) > Pref(output, "EnergyLiving"));
		}
	}

	/// <summary>Two players: a tap on a free cell during the two seconds after a win must not count the line again.</summary>
	[Fact]
	public void XOTwoPlayersCountAWinOnce()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			var commands = new List<string>(ToTheMenu) { "tap XO", "wait 1", "tap 2PL" };
			foreach (int cell in new[] { 0, 3, 1, 4, 2, 8 })
				commands.Add("tap Polje" + cell);
			commands.AddRange(new[] { "wait 2.5", "show Multiplayer", "prefs brojPobedaXMulti", "prefs brojPobedaOMulti", "tap ExitDugme", "wait 1" });
			string output = game.Run(commands.ToArray());

			Assert.Equal(1, Pref(output, "brojPobedaXMulti") + Pref(output, "brojPobedaOMulti"));
			Assert.Equal(".........", Board(Shown(output, "Multiplayer")[0]));
			Assert.Contains("Loader: loading scene 1", output.Substring(output.IndexOf("Ulaz X-O")));
		}
	}

	/// <summary>One player: a difficulty tapped while the bot is to move waits; the bot answers the player's move once.</summary>
	[Fact]
	public void XODifficultyWaitsForTheBotsMove()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			var commands = new List<string>(ToTheMenu) { "tap XO", "wait 1", "show Singleplayer", "tap Polje4", "tap Polje0", "tap Medium", "wait 1",
				"show Singleplayer" };
			string output = game.Run(commands.ToArray());

			string[] shown = Shown(output, "Singleplayer");
			string before = Board(shown[0]), after = Board(shown[1]);
			Assert.Equal(1, after.Count(c => c == 'X'));
			Assert.Equal(before.Count(c => c == 'O') + 1, after.Count(c => c == 'O'));
		}
	}
}
