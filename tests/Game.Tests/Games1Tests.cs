using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The rules the mini-games Bubble Smash and Flappy rest on, run in this process on the engine stand-in.</summary>
[Collection("engine")]
public class Games1EngineTests
{
	static Games1EngineTests()
	{
		string data = Path.Combine(Path.GetTempPath(), "game-test-engine-" + Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable("GAME_DATA", data);
	}

	/// <summary>
	/// Bubble Smash sends each wave from a window of the pool (children 0-14 in the first 8 s, 15-24 from 10 s to
	/// 16 s). With the window's free zombies fewer than the free ones before it, or none, a wave must still send a
	/// free zombie of its window when there is one, and the waves must go on.
	/// </summary>
	[Theory]
	[InlineData(0f, new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 })]
	[InlineData(12f, new[] { 0, 1, 15, 16, 17, 18, 19, 20, 21, 22 })]
	public void SmashWavesSendAFreeZombieOfTheirWindowAndGoOn(float timer, int[] busy)
	{
		Transform pool = null;
		Engine.RegisterScene(93, () =>
		{
			GameObject camera = new GameObject("Main Camera", typeof(Camera));
			camera.tag = "MainCamera";
			pool = new GameObject("Zombiji").transform;
			for (int i = 0; i < 84; i++)
				Make.Obj("Zombi" + i, pool).SetActive(Array.IndexOf(busy, i) >= 0);
			PustajZombije waves = new GameObject("PustajZombije").AddComponent<PustajZombije>();
			waves.obicniHolder = pool;
			waves.timer = timer;
		});
		glavnaKontrola.KrajIgre = false;
		glavnaKontrola.upaljenaPauza = false;
		Engine.Boot(93);
		Engine.RunSeconds(1);
		// the first wave is out; in the first window every zombie was busy, so free them for the next waves
		if (timer == 0f)
		{
			foreach (int i in busy)
				pool.GetChild(i).gameObject.SetActive(false);
			Engine.RunSeconds(1);
		}

		int window = timer == 0f ? 0 : 15, end = timer == 0f ? 15 : 25, sent = 0;
		for (int i = 0; i < 84; i++)
		{
			bool active = pool.GetChild(i).gameObject.activeSelf;
			if (active && (timer == 0f || Array.IndexOf(busy, i) < 0))
			{
				Assert.InRange(i, window, end - 1);
				sent++;
			}
		}
		Assert.True(sent > 0, "no zombie of the window was sent");
	}
}

/// <summary>Bubble Smash and Flappy played from the main scene's mini-games menu, through the built program.</summary>
public class Games1Tests
{
	/// <summary>A tap on every zombie of the pool that is out (the others answer "no such active object").</summary>
	static IEnumerable<string> TapZombies(bool letThroughToo)
	{
		string[] kinds = letThroughToo ? new[] { "Obican", "CikCak", "Ubrzav", "DuploJ", "Propus" } : new[] { "Obican", "CikCak", "Ubrzav", "DuploJ" };
		for (int i = 0; i < 84; i++)
			foreach (string kind in kinds)
				yield return "tap Zombi" + kind + i;
		yield return "wait 0.3";
	}

	[Fact]
	public void SmashCountsTheTappedZombiesEndsOnALossKeepsTheBestAndCarriesTheCoinsHome()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			var commands = new List<string> { "tap Dialogs/VolumeAndroid/XButton", "wait 60", "prefs coinsCount",
				"tap GameConsole", "wait 1", "tap BubbleSmash", "wait 1", "prefs EnergyLiving", "show PocetniEkran", "tap StartDugme" };
			for (int i = 0; i < 40; i++) commands.AddRange(TapZombies(false));
			// the back button pauses; taps on zombies while paused count for nothing; the app sent away stays paused
			commands.AddRange(new[] { "key Escape", "show PauzaEkran", "show HUD" });
			commands.AddRange(TapZombies(false));
			commands.AddRange(new[] { "show HUD", "pause", "resume", "show PauzaEkran", "tap ResumeDugme" });
			// tapping a let-through zombie loses (or five misses do)
			for (int i = 0; i < 150; i++) commands.AddRange(TapZombies(true));
			commands.AddRange(new[] { "show KrajEkran", "tap RestartDugme", "show PocetniEkran", "wait 30", "show KrajEkran",
				"tap QuitDugme", "wait 2", "prefs coinsCount", "prefs brojKoina", "tap BubbleSmash", "wait 1", "prefs EnergyLiving" });
			string output = game.Run(commands.ToArray());

			string played = output.Substring(0, output.IndexOf("Loader: loading scene 1", output.IndexOf("Ulaz Bubble Smash")));
			Assert.DoesNotContain("Exception", played);
			Assert.Contains("TapniZombije \"Tap the zombies before they get through!\"", played);
			Assert.Equal(2, Regex.Matches(played, "Pauza \"Paused\"").Count);
			MatchCollection huds = Regex.Matches(played, "BrojUbistva \"(\\d+)\"");
			Assert.True(int.Parse(huds[0].Groups[1].Value) > 0);
			Assert.Equal(huds[0].Groups[1].Value, huds[1].Groups[1].Value);

			MatchCollection ends = Regex.Matches(played, "Score \"(\\d+)\"\\n  Best \"(\\d+)\"\\n  Coins \"(\\d+)\"");
			Assert.Equal(2, ends.Count);
			string best = ends[0].Groups[1].Value;
			Assert.True(int.Parse(best) > int.Parse(huds[0].Groups[1].Value));
			Assert.Equal(best, ends[0].Groups[2].Value);
			Assert.Equal("0", ends[1].Groups[1].Value);
			Assert.Equal(best, ends[1].Groups[2].Value);
			Assert.DoesNotContain("  TapniZombije", played.Substring(ends[0].Index));
			Assert.Equal(best, game.Prefs()["Score"]);

			int coins = int.Parse(ends[0].Groups[3].Value);
			Assert.True(coins > 0);
			MatchCollection coinCounts = Regex.Matches(output, "coinsCount = (\\d+)");
			Assert.Equal(int.Parse(coinCounts[0].Groups[1].Value) + coins, int.Parse(coinCounts[1].Groups[1].Value));
			Assert.Contains("brojKoina = 0", output);
			MatchCollection energies = Regex.Matches(output, "EnergyLiving = (\\d+)");
			Assert.True(int.Parse(energies[1].Groups[1].Value) > int.Parse(energies[0].Groups[1].Value));
		}
	}

	/// <summary>
	/// One life of Flappy: the first tap starts the flight, then a tap every 19 frames keeps the bird about level
	/// (its gap comes or not), then no more taps and it falls.
	/// </summary>
	static IEnumerable<string> Fly(bool pauseOnTheWay)
	{
		yield return "tap Pozadina";
		yield return "wait 0.57";
		for (int i = 0; i < 10; i++)
		{
			yield return "tap Pozadina";
			yield return "wait 0.53";
			if (pauseOnTheWay && i == 3)
				foreach (string c in new[] { "key Escape", "show PauzaMeni", "wait 1", "tap ResumeDugme" })
					yield return c;
		}
		yield return "wait 3";
	}

	[Fact]
	public void FlappyScoresTheGapsOffersARevivedFlightKeepsTheBestAndCarriesTheCoinsHome()
	{
		const int Games = 4;
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			var commands = new List<string> { "tap Dialogs/VolumeAndroid/XButton", "wait 60", "prefs coinsCount",
				"tap GameConsole", "wait 1", "tap Flappy", "wait 1", "prefs EnergyLiving", "show KameraSve",
				// a finger put on the pause button and lifted off it: neither a pause nor a start
				"press PauzaDugme", "release Pozadina", "wait 1", "show KameraSve" };
			for (int g = 0; g < Games; g++)
			{
				commands.AddRange(Fly(g == 0));
				commands.AddRange(new[] { "tap YesDugme", "wait 0.5" });
				commands.AddRange(Fly(false));
				commands.AddRange(new[] { "show KrajEkran", g < Games - 1 ? "tap RestartDugme" : "tap QuitDugme", "wait 1" });
			}
			commands.AddRange(new[] { "wait 1", "prefs coinsCount", "prefs brojKoina", "tap Flappy", "wait 1", "prefs EnergyLiving" });
			string output = game.Run(commands.ToArray());

			string played = output.Substring(0, output.IndexOf("Loader: loading scene 1", output.IndexOf("Ulaz Flappy")));
			Assert.DoesNotContain("Exception", played);
			string beforeStart = played.Substring(0, played.IndexOf("Pauza \"Paused\""));
			Assert.Equal(2, Regex.Matches(beforeStart, "TapToStart \"Tap to start\"").Count);
			Assert.DoesNotContain("\n  PauzaMeni", beforeStart);
			Assert.Equal(Games, Regex.Matches(played, "Palim revivev Ekran").Count);
			Assert.Equal(Games, Regex.Matches(played, "\\[platform\\] PustiVideoReklame").Count);
			Assert.Equal(Games, Regex.Matches(played, "Palim Kraj Ekran").Count);

			MatchCollection ends = Regex.Matches(played, "Score \"(\\d+)\"\\n  Best \"(\\d+)\"\\n  Coins \"(\\d+)\"");
			Assert.Equal(Games, ends.Count);
			int best = 0, coins = 0;
			foreach (Match end in ends)
			{
				int score = int.Parse(end.Groups[1].Value);
				best = Math.Max(best, score);
				coins += score;
				Assert.Equal(best, int.Parse(end.Groups[2].Value));
				Assert.Equal(score, int.Parse(end.Groups[3].Value));
			}
			Assert.True(best > 0);
			Assert.Equal(best.ToString(), game.Prefs()["HighScoreFlappy"]);

			MatchCollection coinCounts = Regex.Matches(output, "coinsCount = (\\d+)");
			Assert.Equal(int.Parse(coinCounts[0].Groups[1].Value) + coins, int.Parse(coinCounts[1].Groups[1].Value));
			Assert.Contains("brojKoina = 0", output);
			MatchCollection energies = Regex.Matches(output, "EnergyLiving = (\\d+)");
			Assert.True(int.Parse(energies[1].Groups[1].Value) > int.Parse(energies[0].Groups[1].Value));
		}
	}
}
