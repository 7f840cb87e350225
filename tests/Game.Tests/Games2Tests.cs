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
		return Regex.Matches(output, "\n" + name + "\n((?:  .*\n)*)").Select(m => m.Groups[1].Value).ToArray();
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
			commands.AddRange(new[] { "show Multiplayer", "wait 2.2", "show Multiplayer", "tap 1PL", "show GLAVNI", "tap ExitDugme", "wait 2",
				"prefs coinsCount", "tap XO", "wait 1", "prefs EnergyLiving", "key Escape", "wait 2", "prefs" });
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

			MatchCollection energies = Regex.Matches(output, "EnergyLiving = (\\d+)");
			Assert.True(int.Parse(energies[1].Groups[1].Value) > int.Parse(energies[0].Groups[1].Value));
			Assert.Contains("Loader: loading scene 1", output.Substring(output.LastIndexOf("Ulaz X-O")));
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
			commands.AddRange(new[] { "wait 2.5", "show Multiplayer", "prefs brojPobedaXMulti", "prefs brojPobedaOMulti" });
			string output = game.Run(commands.ToArray());

			Assert.Equal(1, Pref(output, "brojPobedaXMulti") + Pref(output, "brojPobedaOMulti"));
			Assert.Equal(".........", Board(Shown(output, "Multiplayer")[0]));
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
