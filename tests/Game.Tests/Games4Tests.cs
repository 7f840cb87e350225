using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>Jump and Banana Mania played from the main scene's mini-games menu, through the built program.</summary>
public class Games4Tests
{
	static readonly Regex EndScreen = new Regex("Score \"(\\d+)(?:PT)?\"\\n +Best \"(\\d+)(?:PT)?\"\\n +Coins \"(\\d+)\"");

	static string[] Enter(string game)
	{
		return new[] { "tap Dialogs/VolumeAndroid/XButton", "wait 60", "prefs coinsCount", "tap GameConsole", "wait 1", "tap " + game,
			"wait 1", "prefs EnergyLiving" };
	}

	/// <summary>The coins counter went up by what the games paid, the buffer is empty, the living room gained energy.</summary>
	static void AssertCarriedHome(string output, int coins)
	{
		MatchCollection coinCounts = Regex.Matches(output, "coinsCount = (\\d+)");
		Assert.Equal(int.Parse(coinCounts[0].Groups[1].Value) + coins, int.Parse(coinCounts[1].Groups[1].Value));
		Assert.Contains("brojKoina = 0", output);
		MatchCollection energies = Regex.Matches(output, "EnergyLiving = (\\d+)");
		Assert.True(int.Parse(energies[1].Groups[1].Value) > int.Parse(energies[0].Groups[1].Value));
	}

	/// <summary>
	/// Jump, first run (the tutorial): the dog is steered by tilting, climbs, scores and picks up coins; a finger put on
	/// the pause button and lifted off it elsewhere does not pause; the pause button and the back key do. With the phone
	/// tilted hard it falls sooner or later (the offers wait), is revived by the video, falls again: the end screen. The
	/// second game's revive is declined: the best is passed on to the leaderboard although it is not new, and kept.
	/// </summary>
	[Fact]
	public void JumpIsSteeredByTiltOffersARevivedClimbPassesOnTheBestAndCarriesTheCoinsHome()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			var commands = new List<string>(Enter("Jump")) { "show Tutorijal", "tilt 0.3", "wait 1", "show HUD",
				"press PauzaDugme", "release kobeGlavni", "show HUD", "tilt -0.3", "tap PauzaDugme", "show PauzaEkran", "tap ResumeDugme",
				"wait 1", "show HUD", "key Escape", "show PauzaEkran", "key Escape", "wait 1", "show HUD",
				"tilt 1", "wait 30", "show revievEkran", "tap YesDugme", "wait 1", "show HUD", "wait 30", "show GameOverEkran",
				"tap RestartDugme", "wait 30", "show revievEkran", "tap NoDugme", "show GameOverEkran", "tap QuitDugme", "wait 2",
				"prefs coinsCount", "prefs brojKoina", "tap Jump", "wait 1", "prefs EnergyLiving" };
			string output = game.Run(commands.ToArray());

			string played = output.Substring(0, output.IndexOf("Loader: loading scene 1", output.IndexOf("Ulaz Jump")));
			Assert.DoesNotContain("Exception", played);
			Assert.Contains("Nagni \"Tilt your phone to move\"", played);
			MatchCollection huds = Regex.Matches(played, "Poeni \"(\\d+)\"\\n  Novcici \"(\\d+)\"");
			Assert.Equal(5, huds.Count);
			for (int i = 2; i < huds.Count; i++)
				Assert.True(int.Parse(huds[i].Groups[1].Value) > int.Parse(huds[i - 1].Groups[1].Value));
			Assert.Equal(2, Regex.Matches(played, "Pauzirano").Count);
			Assert.Equal(2, Regex.Matches(played, "Pauza \"Paused\"").Count);
			Assert.Equal(2, Regex.Matches(played, "revievEkran\\n  Nastavi \"Continue\\?\"").Count);
			Assert.Single(Regex.Matches(played, "\\[platform\\] PustiVideoReklame"));

			MatchCollection ends = EndScreen.Matches(played);
			Assert.Equal(2, ends.Count);
			string best = ends[0].Groups[1].Value;
			Assert.True(int.Parse(best) > int.Parse(huds[4].Groups[1].Value));
			Assert.Equal(best, ends[0].Groups[2].Value);
			Assert.True(int.Parse(ends[1].Groups[1].Value) < int.Parse(best));
			Assert.Equal(best, ends[1].Groups[2].Value);
			Assert.Equal(best, game.Prefs()["PoeniBroj"]);
			string declined = played.Substring(played.LastIndexOf("Poginuo"));
			Assert.Contains("ScoreZaJump: " + best, declined);

			int coins = int.Parse(ends[0].Groups[3].Value) + int.Parse(ends[1].Groups[3].Value);
			Assert.True(coins > 0);
			AssertCarriedHome(output, coins);
		}
	}

	/// <summary>
	/// Banana Mania: the tutorial (a tap beside its button does nothing), then a throw a tap: the first, timed to the
	/// turning sphere, hits the lower monkey; a tap while its banana flies is no throw; a pause by the back key. Throws
	/// sideways until one is lost (a bomb that reaches a border is not: it pays two coins) offer the video revive, and
	/// again end the game. The restarted game skips the tutorial; its lost throw is not revived by choice. The best is
	/// kept, the coins come home.
	/// </summary>
	[Fact]
	public void BananaManiaThrowsByTapsOffersARevivedGameKeepsTheBestAndCarriesTheCoinsHome()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			var commands = new List<string>(Enter("BananaMania")) { "show Ekrani", "tap Pozadina", "tap xDugmeTutEkran",
				"wait 0.6333", "tap Pozadina", "tap Pozadina", "wait 0.5", "show Hud", "key Escape", "show PauzaEkran", "tap ResumeDugme1" };
			commands.AddRange(Sideways());
			commands.AddRange(new[] { "wait 0.5", "show Ekrani", "tap YesDugme", "wait 0.5" });
			commands.AddRange(Sideways());
			commands.AddRange(new[] { "wait 3", "show Ekrani", "tap RestartDugme", "wait 0.5", "show Ekrani", "tap Pozadina", "wait 1",
				"show Ekrani", "tap NoDugme", "wait 3", "show KrajIgreEkran", "tap QuitDugme", "wait 2", "prefs coinsCount",
				"prefs brojKoina", "tap BananaMania", "wait 1", "prefs EnergyLiving" });
			string output = game.Run(commands.ToArray());

			string played = output.Substring(0, output.IndexOf("Loader: loading scene 1", output.IndexOf("Ulaz Banana Mania")));
			Assert.DoesNotContain("Exception", played);
			Assert.Contains("TapniDaBacis \"Tap to throw a banana\"", played);
			Assert.Contains("HudScore \"1\"\n  HudCoins \"1\"", played);
			Assert.Contains("Pauza \"Paused\"", played);
			Assert.Equal(2, Regex.Matches(played, "ReviveEkran\\n    Nastavi \"Continue\\?\"").Count);
			Assert.Single(Regex.Matches(played, "\\[platform\\] PustiVideoReklame"));
			Assert.DoesNotContain("  TutorijalEkran", played.Substring(played.IndexOf("KrajIgreEkran")));

			MatchCollection ends = EndScreen.Matches(played);
			Assert.Equal(2, ends.Count);
			string best = ends[0].Groups[1].Value;
			Assert.True(int.Parse(best) >= 3);
			Assert.Equal(best, ends[0].Groups[2].Value);
			int coins = int.Parse(ends[0].Groups[3].Value);
			Assert.True(coins >= 1);
			Assert.Equal(new[] { "1", best, "0" }, new[] { ends[1].Groups[1].Value, ends[1].Groups[2].Value, ends[1].Groups[3].Value });
			Assert.Equal(best, game.Prefs()["ScoreMajmuni"]);
			AssertCarriedHome(output, coins);
		}
	}

	/// <summary>Three throws a turn apart, all sideways: the first normal banana of them is lost (a lost throw stops the sphere).</summary>
	static IEnumerable<string> Sideways()
	{
		return new[] { "tap Pozadina", "wait 2.7", "tap Pozadina", "wait 2.7", "tap Pozadina" };
	}

	/// <summary>
	/// Banana Mania: a banana that misses offers the revive a moment later; taps in that moment throw nothing (else a
	/// second banana would miss too and end the game behind the offer).
	/// </summary>
	[Fact]
	public void BananaManiaThrowsNothingBetweenAMissAndItsReviveOffer()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			var commands = new List<string> { "wait 2", "tap Dialogs/VolumeAndroid/XButton", "tap GameConsole", "wait 1",
				"tap BananaMania", "wait 1", "tap xDugmeTutEkran" };
			// the sphere points right: the first throw misses; then a tap every frame
			for (int i = 0; i < 20; i++) commands.Add("press Pozadina");
			commands.AddRange(new[] { "release Pozadina", "wait 3", "show Ekrani", "tap YesDugme", "wait 0.5", "show Hud" });
			string output = game.Run(commands.ToArray());

			string played = output.Substring(output.IndexOf("Ulaz Banana Mania"));
			Assert.DoesNotContain("Kraj Igre", played);
			Assert.Contains("ReviveEkran\n    Nastavi \"Continue?\"", played);
			Assert.Contains("HudScore \"1\"", played);
		}
	}
}
