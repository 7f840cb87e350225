// Coins, the food shop, the offers, save and load and the level info map, run from the start; and the faults
// mended in them; a purchase the phone answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ShopsTests
{
	// Writes prefs ("T key=value" lines) into the game's prefs file between two runs, as an earlier session left them.
	static void SetPrefs(GameProcess game, params string[] lines)
	{
		string file = Path.Combine(game.DataFolder, "prefs");
		var kept = new List<string>();
		foreach (string line in File.ReadAllLines(file))
		{
			bool replaced = false;
			foreach (string l in lines)
				if (line.Substring(2, line.IndexOf('=') - 2) == l.Substring(2, l.IndexOf('=') - 2)) replaced = true;
			if (!replaced) kept.Add(line);
		}
		kept.AddRange(lines);
		File.WriteAllLines(file, kept);
	}

	// A second start of the game (the first goes to the tutorial) opens the living room with the volume reminder.
	static readonly string[] ToTheLivingRoom = { "wait 3", "tap XButton" };

	static string[] Commands(params string[][] parts)
	{
		var all = new List<string>();
		foreach (string[] p in parts) all.AddRange(p);
		return all.ToArray();
	}

	static int Count(string output, string text)
	{
		return Regex.Matches(output, Regex.Escape(text)).Count;
	}

	[Fact]
	public void CoinsComeFromAVideoOfferedByTheChestAndFromTheRowsOfTheCoinsShop()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			string output = game.Run(Commands(ToTheLivingRoom, new[] {
				"tap Kovceg", "show WatchVideoForCoins", "tap WatchButton", "wait 1", "show RewardFBVideoTWVK", "tap RewardBackground",
				"tap CoinsBut", "wait 1",
				// A press on one row and a release on another is no tap.
				"press InviteRow", "release ShareRow",
				"tap InviteRow", "wait 1", "tap RewardX", "show List",
				"tap VideoRow", "wait 1", "tap RewardX", "tap XButton", "wait 2", "show CoinsHolder" }));

			Assert.Matches(new Regex(@"WatchVideoForCoins\n  WatchX\n  WatchButton\n  Coins ""100"""), output);
			Assert.Contains("Coins \"+100\"", output);
			Assert.Equal(2, Count(output, "[platform] PustiVideoReklame("));
			Assert.Equal(1, Count(output, "[platform] CallGoogleInvite("));
			Assert.Equal(0, Count(output, "[platform] CallShareGame("));
			Assert.Matches(new Regex(@"List\n  BuyFullGameRow\n    Tint\n    Price ""\$5.99""\n  VideoRow\n    Tint\n  SubscribeRow\n    Tint\n  ShareRow"), output);
			Assert.Contains("CoinsText \"1300\"", output);
			Assert.Equal("1300", game.Prefs()["coinsCount"]);
			Assert.Equal("1", game.Prefs()["inviteovao"]);
			Assert.Equal("2", game.Prefs()["brojOdgledanihVidea"]);
			Assert.DoesNotContain("Exception", output);
		}
	}

	[Fact]
	public void ALoadedGameBringsBackTheSavedCoinsAndShowsThem()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			string output = game.Run(Commands(ToTheLivingRoom, new[] {
				// Nothing saved yet: loading finds no save and the game goes on as it was.
				"tap SettingsBut", "tap LoadGameButton", "tap LoadButton", "wait 3", "prefs coinsCount",
				"tap SettingsBut", "tap SaveGameButton", "tap SaveButton", "show SuccessfulSave", "tap SavedX", "tap XButton", "wait 1",
				"tap Kovceg", "tap WatchButton", "wait 1", "tap RewardX", "wait 2", "prefs coinsCount",
				"tap SettingsBut", "tap LoadGameButton", "tap LoadButton", "wait 3", "show CoinsHolder",
				"wait 1", "tap Kovceg", "tap WatchButton", "wait 1", "tap RewardX", "wait 2" }));

			Assert.Contains("coinsCount = 1000", output);
			Assert.Contains("SuccessfulSave\n  SavedX", output);
			Assert.True(File.Exists(Path.Combine(game.DataFolder, "playerInfo.dat")));
			Assert.Contains("coinsCount = 1100", output);
			Assert.Contains("CoinsText \"1000\"", output);
			Assert.Equal("1100", game.Prefs()["coinsCount"]);
			Assert.DoesNotContain("Exception", output);
		}
	}

	[Fact]
	public void ASaveThatCannotBeWrittenSaysSo()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			Directory.CreateDirectory(Path.Combine(game.DataFolder, "playerInfo.dat"));
			string output = game.Run(Commands(ToTheLivingRoom, new[] { "tap SettingsBut", "tap SaveGameButton", "tap SaveButton", "show Dialogs" }));
			Assert.Contains("Dialogs\n  ErrorSavingGame\n    ErrorSavingX", output);
			Assert.DoesNotContain("SuccessfulSave", output);
		}
	}

	// A save takes the energies the pet has now (EnergyController.SaveEnergies first), and a load
	// keeps the energy controller from writing its own over the loaded ones as the main scene restarts.
	[Fact]
	public void ASaveKeepsTheEnergiesOfThatMomentAndALoadBringsThemBack()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			string output = game.Run(Commands(ToTheLivingRoom, new[] {
				"wait 41", "show IconAnimLiving", "tap SettingsBut", "tap SaveGameButton", "tap SaveButton", "tap SavedX", "tap XButton",
				"wait 40", "show IconAnimLiving", "tap SettingsBut", "tap LoadGameButton", "tap LoadButton", "wait 3", "show IconAnimLiving" }));

			MatchCollection shown = Regex.Matches(output, @"IconAnimLiving\n  Icon\n  Percent\n    Text ""(\d+)%""");
			Assert.Equal(3, shown.Count);
			Assert.NotEqual(shown[0].Groups[1].Value, shown[1].Groups[1].Value);
			Assert.Equal(shown[0].Groups[1].Value, shown[2].Groups[1].Value);
		}
	}

	[Fact]
	public void TheOffersAskThePlatformWhichLeavesTheGameUnpaidAndAPurchaseHidesTheOffersAndVideos()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			string unpaid = game.Run(Commands(ToTheLivingRoom, new[] {
				"tap BuyShopBut", "show BuyFullGame",
				// Pressed on Buy and let go on X: neither.
				"press BuyButton", "release XButton",
				"tap BuyButton", "wait 2", "tap XButton", "wait 1",
				"tap DiscountBut", "show SpecialOffer", "tap BuyButton", "wait 2", "tap XButton", "wait 1", "show Rooms" }));

			Assert.Matches(new Regex(@"BuyFullGame\n  XButton\n  BuyButton\n  Particles\n  Showcase\d\n"), unpaid);
			Assert.Matches(new Regex(@"  Price ""\$5.99""\n  SpecialPrice ""\$3.99"""), unpaid);
			Assert.Equal(1, Count(unpaid, "[platform] BuyFullGame()"));
			Assert.Equal(1, Count(unpaid, "[platform] SpecialOffer()"));
			Assert.DoesNotContain("AfterInAPP", unpaid);
			Assert.Contains("Rooms\n  LivingRoom\n", unpaid);
			Assert.False(game.Prefs().ContainsKey("fullGame"));
			Assert.Equal("1000", game.Prefs()["coinsCount"]);
			Assert.DoesNotContain("Exception", unpaid);

			// What Comunication.Kupljeno keeps once a purchase is made.
			SetPrefs(game, "i fullGame=1");
			string paid = game.Run("wait 3", "show LivingRoom", "tap CoinsBut", "wait 1", "show List");
			Assert.DoesNotContain("[platform] ProveraVideoReklama(", paid);
			Assert.DoesNotContain("Kovceg", paid);
			Assert.Matches(new Regex(@"List\n  SubscribeRow\n    Tint\n  InviteRow\n    Tint\n  ShareRow\n    Tint\n  MiniGamesRow\n    Tint\n(?! )"), paid);
		}
	}

	// Level 5 starts the special offer, but not for one who has bought the game. The pet is a hungry
	// potion (20 XP) below level 5; a level-up also saves the game (GPlayScript.AutoSave).
	[Fact]
	public void LevelFiveStartsTheSpecialOfferOnlyForThoseWhoHaveNotBoughtTheGame()
	{
		using (var player = new GameProcess())
		using (var buyer = new GameProcess())
		{
			string[] commands = Commands(ToTheLivingRoom, new[] { "tap KitchenBut", "wait 1", "drag HranaPotions1 0 0.5", "wait 7",
				"tap XButton", "wait 1", "show SpecialOfferButton" });
			foreach (GameProcess game in new[] { player, buyer })
			{
				game.Run("wait 1");
				SetPrefs(game, "i experience=199", "i level=4", "s kolicinaNamirnicaPotions=0,1,0,0");
			}
			// What Comunication.Kupljeno keeps for a purchase.
			SetPrefs(buyer, "i fullGame=1");

			string offered = player.Run(commands);
			Assert.Equal("5", player.Prefs()["level"]);
			Assert.True(player.Prefs().ContainsKey("IkadBioSpecialOffer"));
			Assert.Contains("Dosao Na Nivo 5", offered);
			Assert.Contains("\nSpecialOfferButton\n", offered);
			Assert.True(File.Exists(Path.Combine(player.DataFolder, "playerInfo.dat")));

			string bought = buyer.Run(commands);
			Assert.Equal("5", buyer.Prefs()["level"]);
			Assert.False(buyer.Prefs().ContainsKey("IkadBioSpecialOffer"));
			Assert.Contains("Dosao Na Nivo 5", bought);
			Assert.DoesNotContain("\nSpecialOfferButton\n", bought);
		}
	}

	[Fact]
	public void TheLevelMapShowsTheLevelsAndWhatALevelUnlocksAndRenamesThePet()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			string output = game.Run(Commands(ToTheLivingRoom, new[] {
				"tap LevelBut", "wait 1", "show Level2", "show LevelInfo/Size",
				"tap Level2", "wait 1", "show Elements", "show Level2",
				// Level 1 unlocks nothing: the unlocks are put away and level 2 is marked locked again.
				"tap Level1", "wait 1", "show Level2",
				// Three unlocks a level up to 61 and two after, each level its own.
				"tap Level4", "wait 1", "show Elements", "tap Level16", "wait 1", "show Elements", "tap Level30", "wait 1", "show Elements",
				"tap Level50", "wait 1", "show Elements", "tap Level64", "wait 1", "show Elements",
				"tap AchButton", "wait 1",
				"tap EditNameButton", "wait 1", "type Bobby", "wait 1", "prefs ImeKaraktera",
				"tap XButton", "wait 1", "show Rooms" }));

			MatchCollection level2 = Regex.Matches(output, @"\nLevel2\n  State\n(    \w+\n)?  Number\n    Text ""2""\n");
			Assert.Equal(new[] { "    Locked\n", "", "    Locked\n" }, new[] { level2[0].Groups[1].Value, level2[1].Groups[1].Value, level2[2].Groups[1].Value });
			Assert.Contains("Size \"Baby\"", output);
			Assert.Matches(new Regex(@"Elements\n  ElementsBackground\n  UnlockText ""Unlocks at level 2""\n  Element0\n    Icon0\n"
				+ @"    Name\n      Text ""\w+""\n  Element1\n    Icon1\n.*\n.*\n  Element2\n    Icon2\n"), output);
			var names = new List<string>();
			foreach (string level in new[] { "4", "16", "30", "50", "64" })
			{
				string shown = Regex.Match(output, @"UnlockText ""Unlocks at level " + level + @"""\n((?:    .*\n|  Element\d\n)*)").Groups[1].Value;
				MatchCollection items = Regex.Matches(shown, @"Text ""(.+)""");
				Assert.Equal(level == "64" ? 2 : 3, items.Count);
				foreach (Match item in items) names.Add(item.Groups[1].Value);
			}
			Assert.Equal(14, names.Distinct().Count());
			Assert.Contains("[social] achievements:", output);
			Assert.Contains("ImeKaraktera = Bobby", output);
			Assert.Contains("Rooms\n  LivingRoom\n", output);
			Assert.DoesNotContain("Exception", output);
		}
	}

	// The coins CheckIsEnoughCoins takes for a potion were not stored, so a pause gave them back.
	[Fact]
	public void PotionsBoughtWithCoinsInTheFoodShopWaitInTheKitchenAndStayPaidAfterAPause()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			string output = game.Run(Commands(ToTheLivingRoom, new[] {
				"tap KitchenBut", "wait 1", "tap PotionsButton", "wait 1", "tap Hrana0", "tap Hrana1", "wait 1",
				// 3000 coins for a size potion: not enough.
				"tap Hrana3", "show FullScreens", "show Dialogs",
				"tap ExitButton", "wait 1", "show Rooms/Kitchen", "pause", "resume", "wait 1", "show CoinsHolder" }));

			Assert.Matches(new Regex(@"FullScreens\n  FoodShop\n    Basket\n      Hrana1\(Clone\)\n      Hrana0\(Clone\)\n"
				+ @"    ExitButton\n    CoinsHolderButton\n    Hrana0\n      Price ""100""\n    Hrana1\n      Price ""200""\n"
				+ @"    Hrana2\n      Price ""400""\n    Hrana3\n      Price ""3000""\n"), output);
			// Each bought potion jumps into the basket.
			Assert.Equal(2, Count(output, "pocinje da skace"));
			Assert.Equal(2, Count(output, "zavrsio skok"));
			Assert.Contains("Dialogs\n  NotEnoughCoins", output);
			Assert.Contains("Kitchen\n  KontrolaHrane\n  FoodSlot0\n    HranaPotions0\n  FoodSlot1\n    HranaPotions1\n", output);
			Assert.Contains("CoinsText \"700\"", output);
			Assert.Equal("700", game.Prefs()["coinsCount"]);
			Assert.Equal("2,1,0,0", game.Prefs()["kolicinaNamirnicaPotions"]);
			Assert.DoesNotContain("Exception", output);
		}
	}
}

/// <summary>The phone's answer to a completed purchase (Comunication.Kupljeno), sent in-process: the stand-in never sends it.</summary>
[Collection("engine")]
public class PurchaseRulesTests
{
	static PurchaseRulesTests()
	{
		Environment.SetEnvironmentVariable("GAME_DATA", Path.Combine(Path.GetTempPath(), "game-test-engine-" + Guid.NewGuid().ToString("N")));
	}

	[Fact]
	public void APurchaseInTheMainSceneAddsTheCoinsAndThanksInADialogThatXCloses()
	{
		PlayerPrefs.SetString("TutorialShown", "aaa");
		Engine.RegisterScene(0, Scene0.Build);
		Engine.RegisterScene(1, Scene1.Build);
		Engine.Boot(0);
		Engine.Boot(1);
		Engine.RunSeconds(1);
		int coins = ConstSet.coinsCount;

		GameObject.Find("Comunication").SendMessage("Kupljeno", "");
		Engine.RunSeconds(0.5f);

		Assert.Equal(coins + 10000, PlayerPrefs.GetInt("coinsCount"));
		Assert.Equal(1, PlayerPrefs.GetInt("fullGame"));
		Assert.NotNull(GameObject.Find("AfterInAppX"));
		Player.Run(new StringReader("tap AfterInAppX"));
		Assert.Null(GameObject.Find("AfterInAppX"));
		// What the purchase leaves in the shared state.
		PlayerPrefs.DeleteKey("fullGame");
		ConstSet.fullGame = false;
	}
}
