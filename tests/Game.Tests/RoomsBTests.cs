// The kitchen, the bathroom, the bedroom and the levels, run as their users do; and the level-up screens' unlock slots
// through the game's classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RoomsBTests
{
	// The first run goes to the tutorial; then the prefs are set as an earlier session left them.
	static GameProcess Started(params string[] prefs)
	{
		var game = new GameProcess();
		game.Run("wait 1");
		SetPrefs(game, prefs);
		return game;
	}

	// Replaces or adds "T key=value" lines in the prefs file between two runs.
	static void SetPrefs(GameProcess game, params string[] lines)
	{
		string file = Path.Combine(game.DataFolder, "prefs");
		var kept = new List<string>();
		foreach (string line in File.ReadAllLines(file))
			if (!Array.Exists(lines, l => l.Substring(0, l.IndexOf('=') + 1) == line.Substring(0, line.IndexOf('=') + 1))) kept.Add(line);
		kept.AddRange(lines);
		File.WriteAllLines(file, kept);
	}

	// The player comes back after this many hours.
	static void AwayFor(GameProcess game, double hours)
	{
		SetPrefs(game, "s OldExitTime=" + DateTime.Now.AddHours(-hours).ToBinary());
	}

	// Level 10 with room to level 11, so that care does not open a level-up screen.
	const string Xp = "i experience=880", Level = "i level=10";

	[Fact]
	public void ThePetEatsFoodAndPotionsDraggedToItsMouthButNotWhenFullOrDroppedAway()
	{
		using (var game = Started(Xp, Level, "s kolicinaNamirnicaPotions=0,1,1,1"))
		{
			string output = game.Run("wait 2", "tap XButton", "tap KitchenBut", "wait 1", "show Rooms/Kitchen",
				"drag HranaPotions1 0 0.5", "wait 1", "drag HranaDrinks0 2 2", "drag HranaDrinks0 0 0.5", "tap StrelicaLevo",
				"show Rooms/Kitchen", "drag HranaDrinks1 0.2 0.4", "wait 1", "show IconAnimKitchen/Percent", "tap StrelicaDesno",
				"tap StrelicaDesno", "drag HranaPotions3 0 0.5", "drag HranaPotions2 0 0.5", "drag HranaDrinks2 0 0.5",
				"tap PotionsButton", "wait 1", "show FullScreens");
			Assert.Matches(new Regex(@"FoodSlot0\n    HranaPotions1\n  FoodSlot1\n    HranaPotions2\n  FoodSlot2\n    HranaPotions3\n"
				+ @"[\s\S]*Popio Hungry Potion[\s\S]*: Eat\n[\s\S]*FoodSlot0\n    HranaPotions3\n  FoodSlot1\n    HranaDrinks0\n"
				+ @"  FoodSlot2\n    HranaDrinks1\n  EfekatStvaranjaHrane0\n[\s\S]*achievement_15[\s\S]*Text ""20%""[\s\S]*"
				+ @"Popio Size Potion[\s\S]*Popio Max Potion[\s\S]*: NotHungry\n[\s\S]*FullScreens\n  FoodShop\n"), output);
			Assert.Equal(2, Regex.Matches(output, ": Eat\n").Count);
			var prefs = game.Prefs();
			Assert.Equal("100", prefs["EnergyKitchen"]);
			Assert.Equal("0,0,0,0", prefs["kolicinaNamirnicaPotions"]);
			Assert.Equal("10", prefs["sizePotionDrankOnLvl"]);
			Assert.Equal("940", prefs["experience"]);
		}
	}

	[Fact]
	public void ThePetUsesTheToiletAndIsSoapedRinsedAndDriedButATowelBeforeTheShowerDoesNotCount()
	{
		using (var game = Started(Xp, Level))
		{
			AwayFor(game, 1);
			string output = game.Run("wait 2", "tap XButton", "tap BathBut", "wait 1", "show Hand", "show DirtyHolder",
				"drag Avatar 0 -2", "drag Avatar 1.92 2.6", "wait 3.5", "show ToiletHolder", "tap Toilet0", "wait 7",
				"show ToiletHolder", "drag Brush -1.5 2", "show SoapHolder", "drag TowelHolder 0 0", "drag Shower 0 0",
				"show SoapHolder", "drag TowelHolder 0 0", "wait 1", "show DirtyHolder", "tap ScrubRoomIcon", "wait 1");
			Assert.Matches(new Regex(@"\nHand\nDirtyHolder\n  Dirt0\n[\s\S]*: Toilet\n[\s\S]*SHIT TAKEN\n[\s\S]*ToiletHolder\n  Toilet0\n"
				+ @"    Stink\n[\s\S]*ToiletHolder\n  Toilet0\n(?!    Stink)[\s\S]*SoapHolder\n  Soap\(Clone\)\n[\s\S]*"
				+ @"finishedShower : False[\s\S]*SoapHolder\nfinishedShower : True \| finishedBrush : True[\s\S]*"
				+ @"no such active object\nLoader: loading scene 12\n"), output);
			Assert.Single(Regex.Matches(output, ": Toilet\n"));
			var prefs = game.Prefs();
			Assert.Equal("50", prefs["EnergyBathroom"]);
			Assert.Equal("50", prefs["EnergyCleanness"]);
			Assert.Equal("980", prefs["experience"]);
		}
	}

	[Fact]
	public void TheLampPutsATiredPetToSleepNotARestedOneAndWakesItThePotionRestsIt()
	{
		using (var game = Started(Xp, Level))
		{
			string rested = game.Run("wait 2", "tap XButton", "tap BedBut", "wait 1", "tap Lamp0", "show Rooms/BedRoom", "tap Lamp0");
			Assert.Matches(new Regex(@"BedRoom\n  LapmsHolder\n    Lamp0\n  Darkness\n[\s\S]*Turn On Light\n"), rested);
			Assert.DoesNotContain(": FallAsleep", rested);

			AwayFor(game, 1);
			string asleep = game.Run("wait 2", "tap XButton", "tap BedBut", "wait 1", "tap Lamp0", "wait 21",
				"show IconAnimBedroom/Percent", "pause");
			Assert.Matches(new Regex(@": FallAsleep\n[\s\S]*\[platform\] Reklame\(Sleep\)\n[\s\S]*Text ""1%"""), asleep);
			Assert.Equal("1", game.Prefs()["LeftToSleep"]);

			string woken = game.Run("wait 2", "show Rooms/BedRoom", "tap Lamp0", "show EnergyPotionButton",
				"tap EnergyPotionButton", "wait 1", "show EnergyPotionButton", "tap EnergyPotionButton", "show EnergyPotionButton");
			Assert.Matches(new Regex(@"ActivateBedRoom[\s\S]*BedRoom\n  LapmsHolder\n    Lamp0\n  Darkness\n[\s\S]*Turn On Light\n"
				+ @"[\s\S]*PotionsAmount ""1""\n[\s\S]*PotionsAmount ""0""\n[\s\S]*PotionsAmount ""0""\n"), woken);
			var prefs = game.Prefs();
			Assert.Equal("100", prefs["EnergyBedroom"]);
			Assert.Equal("0,0,0,0", prefs["kolicinaNamirnicaPotions"]);
			Assert.Equal("0", prefs["LeftToSleep"]);
		}
	}

	// The ad shown when the pet falls asleep gives the screen back, so a pause sends the reminders.
	[Fact]
	public void AfterTheAdOfFallingAsleepAPauseLeavesTheRemindersOnThePhone()
	{
		using (var game = Started())
		{
			string run = game.Run("wait 2", "tap XButton", "tap BedBut", "wait 400", "tap Lamp0", "wait 1", "pause", "platform");
			Assert.Contains("[platform] Reklame(Sleep)", run);
			Assert.Equal(5, Regex.Matches(run.Substring(run.LastIndexOf("notifications:")), "\n  id ").Count);
		}
	}

	[Fact]
	public void CareGivesXpTheLevelUpsShowTheirUnlocksThePetGrowsEveryFiveLevelsAndAboveTheTop()
	{
		using (var first = Started("s kolicinaNamirnicaPotions=0,1,0,0"))
		{
			string output = first.Run("wait 2", "tap XButton", "tap KitchenBut", "wait 1", "drag HranaPotions1 0 0.5", "wait 2.3",
				"key Escape", "show FullScreens", "wait 2", "tap XButton", "wait 1", "tap KitchenBut", "wait 1", "drag HranaDrinks0 0 0.5",
				"drag HranaDrinks1 0 0.5", "wait 4", "show LevelController");
			Assert.Matches(new Regex(@"Dosao Na Nivo 2\n[\s\S]*FullScreens\n  LevelUp\n    LevelNo ""2""\n    Coins ""20""\n[\s\S]*"
				+ @"Slot0\n      Icon0\n      Name\n        Text ""PetCostume3""\n    Slot1\n      Icon1\n[\s\S]*Slot2\n      Icon2\n"
				+ @"[\s\S]*TextLevel ""Level 2""\n[\s\S]*TextXP ""20 / 40""\n"), output);
			Assert.Equal("1020", first.Prefs()["coinsCount"]);
		}
		// A paid game, so no ad follows the level-up (its return would open the living room before the decor).
		using (var grows = Started("i experience=860", "i level=9", "i characterSize=2", "s kolicinaNamirnicaPotions=0,1,0,0", "i fullGame=1"))
		{
			string output = grows.Run("wait 2", "tap XButton", "tap KitchenBut", "wait 1", "drag HranaPotions1 0 0.5", "wait 2.3",
				"show FullScreens", "wait 6", "show GrowView", "tap Slot2", "wait 1", "show Rooms");
			Assert.Matches(new Regex(@"LevelUpGrow\n    LevelUpView\n      LevelNo ""10""\n      Coins ""40""\n[\s\S]*"
				+ @"Text ""BedroomBed3""[\s\S]*Text ""BedroomLamp3""[\s\S]*Text ""BedroomWindow3""[\s\S]*"
				+ @"GrowView\n  Pet\n  Size\n    SizeText ""Kid""\n[\s\S]*Rooms\n  DecorBedRoom\n"), output);
			Assert.Equal("3", grows.Prefs()["characterSize"]);
			Assert.Equal("1040", grows.Prefs()["coinsCount"]);
		}
		using (var top = Started("i experience=24840", "i level=66", "s kolicinaNamirnicaPotions=0,1,0,0"))
		{
			string output = top.Run("wait 2", "tap XButton", "tap KitchenBut", "wait 1", "drag HranaPotions1 0 0.5", "wait 3",
				"show FullScreens", "tap XButton", "wait 1", "show Rooms");
			// X: the ad, whose return opens the living room.
			Assert.Matches(new Regex(@"FullScreens\n  LevelUpAboveMax\n    LevelNo ""67""\n    Coins ""200""\n[\s\S]*Reklame\(LevelUp\)[\s\S]*Rooms\n  LivingRoom\n"), output);
			Assert.Equal("67", top.Prefs()["level"]);
		}
		// Past the last range's threshold the levels go on at that range's step.
		using (var past = Started("i experience=190400", "i level=211"))
		{
			string output = past.Run("wait 2", "tap XButton", "show LevelController");
			Assert.Contains("TextLevel \"Level 211\"\n", output);
			Assert.Contains("TextXP \"0 / 1200\"\n", output);
		}
	}
}

/// <summary>The level-up screens' unlock slots, through the game's classes on the engine stand-in.</summary>
[Collection("engine")]
public class RoomsBRulesTests
{
	static RoomsBRulesTests()
	{
		Environment.SetEnvironmentVariable("GAME_DATA", Path.Combine(Path.GetTempPath(), "game-test-engine-" + Guid.NewGuid().ToString("N")));
	}

	// Removes every object, those kept over scene loads too, so that the next start of scene 0 is a first one.
	static void ClearEngine()
	{
		foreach (GameObject go in Engine.AllGameObjects())
			if (go.transform.parent == null) UnityEngine.Object.Destroy(go);
		Engine.RunFrame();
	}

	// The catalogues give each level from 2 to 61 three unlocks and each from 62 to 66 two, which
	// is what the level-up screens show, level after level, none of them twice.
	[Fact]
	public void EachLevelUpShowsThreeUnlocksOfItsOwnUpToLevel61AndTwoAfter()
	{
		ClearEngine();
		PlayerPrefs.SetString("TutorialShown", "aaa");
		Engine.RegisterScene(0, Scene0.Build);
		Engine.RegisterScene(1, Scene1.Build);
		Engine.Boot(0);
		Engine.RunSeconds(1);
		FullScreenController screens = GameObject.Find("ControlFlow").GetComponent<ControlFlow>().fullScreenController;
		foreach (FullScreenController.type type in new[] { FullScreenController.type.LevelUp, FullScreenController.type.LevelUpGrow })
		{
			Transform screen = screens.fullScreen[(int)type].transform;
			var shown = new HashSet<string>();
			for (int level = 2; level <= 66; level++)
			{
				ConstSet.level = level;
				screens.ShowFullScreen(type);
				int slots = 0;
				for (int i = 0; i < 3; i++)
				{
					Transform slot = screen.Find("Slot" + i);
					if (slot.gameObject.activeSelf && shown.Add(slot.GetComponent<ElementsToUnlockInterface>().textt.text)) slots++;
				}
				Assert.Equal(level <= 61 ? 3 : 2, slots);
				screens.FullScreenOff();
			}
		}
		// A size potion moves the growth levels, so the pet can grow at a level that unlocks nothing: no slot is left over.
		ConstSet.level = 70;
		screens.ShowFullScreen(FullScreenController.type.LevelUpGrow);
		for (int i = 0; i < 3; i++)
			Assert.False(screens.fullScreen[(int)FullScreenController.type.LevelUpGrow].transform.Find("Slot" + i).gameObject.activeSelf);
		ConstSet.level = 1;
		ClearEngine();
	}
}
