// Decorating the rooms and dressing up the pet, played through the built game from the HUD's buttons.
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class DecorTests
{
	// A player with only this many coins: the saved count, set between two starts. The start after the tutorial opens
	// the living room with the volume reminder, closed first.
	static void SetCoins(GameProcess game, int coins)
	{
		string file = Path.Combine(game.DataFolder, "prefs");
		File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), @"(?m)^i coinsCount=\d+", "i coinsCount=" + coins));
	}

	[Fact]
	public void DecoratingBuysWithCoinsColoursTheRugAndSendsPremiumAndTooDearItemsToTheirScreens()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			SetCoins(game, 120);
			string output = game.Run("wait 3", "tap Dialogs/VolumeAndroid/XButton",
				// the living room's rugs: 1 costs 100 (coloured, then bought), 2 is premium, 3 comes with a later level
				"tap RoomDecorBut", "wait 1", "tap Category2", "tap ArrowRight", "tap ArrowRight", "show SelectButton",
				"tap ArrowLeft", "tap ArrowLeft", "tap Color2", "wait 2", "tap SelectButton",
				"tap ArrowRight", "show SelectButton", "tap SelectButton", "wait 1", "show FullScreens", "tap XButton", "wait 1",
				// the kitchen: a lamp the 20 coins left do not pay for
				"tap KitchenBut", "wait 1", "tap RoomDecorBut", "wait 1", "tap Category5",
				"tap SelectButton", "show Dialogs", "tap NotEnoughCoinsX", "tap DecorExit", "wait 1",
				// the bathroom: a rug coloured, not bought
				"tap BathBut", "wait 1", "tap RoomDecorBut", "wait 1", "tap Category2", "tap Color3", "wait 2", "tap DecorExit", "wait 1",
				// the bedroom: the same, and from its dialog to the coins shop
				"tap BedBut", "wait 1", "tap RoomDecorBut", "wait 1", "tap Category3", "tap SelectButton", "tap GoToShopButton", "wait 1", "show FullScreens", "tap XButton", "wait 1");

			Assert.DoesNotContain("Exception", output);
			Assert.Contains("SelectButton\n  LockedUntilLevel\n", output);
			Assert.Contains("Dialogs\n  NotEnoughCoins\n", output);
			Assert.Equal(2, Regex.Matches(output, "ShowDialog : NotEnoughCoins").Count);
			Assert.Contains("SelectButton\n  Premium\n", output);
			Assert.Contains("FullScreens\n  BuyFullGame\n", output);
			Assert.Contains("FullScreens\n  Full Screen (6) - Coins Shop\n", output);
			var prefs = game.Prefs();
			Assert.Equal("20", prefs["coinsCount"]);
			Assert.Equal("0,1,0,0,0,0,0,0,0,0", prefs["boughtLiving2"]);
			Assert.Equal("1", prefs["livingActive2"]);
			Assert.Equal("2", prefs["colorActiveLivingC2E1"]);
			Assert.Equal("3", prefs["colorActiveBathC2E1"]);
			Assert.Equal("0,0,0,0,0,0,0,0,0", prefs["boughtBedroom3"]);

			// The bought rug is still the living room's after a restart.
			string again = game.Run("wait 3", "show LivingRoomProps");
			Assert.Matches(new Regex(@"LivingRoomProps\n  Rug1\n"), again);
			Assert.Equal("20", game.Prefs()["coinsCount"]);
		}
	}

	[Fact]
	public void DressingUpBuysACostumeThatHidesTheRestUntilAnotherItemIsWornAndColoursTheEyes()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			SetCoins(game, 120);
			string output = game.Run("wait 3", "tap Dialogs/VolumeAndroid/XButton",
				// costume 1 is bought for 100, 2 is premium, 3 comes with a later level
				"tap DressUpBut", "wait 1", "tap Category0", "tap ArrowRight", "tap ArrowRight", "show SelectButton", "tap ArrowLeft",
				"tap ArrowLeft", "tap SelectButton", "show DressUp", "tap ArrowRight", "tap SelectButton", "wait 1", "show FullScreens", "tap XButton", "wait 1",
				// back in: the costume is on; a hat for 100 is too dear; hat 0 takes the costume off; the eyes get colour 2
				"tap DressUpBut", "wait 1", "show ElementName", "tap Category1", "tap ArrowRight",
				"tap SelectButton", "show Dialogs", "tap NotEnoughCoinsX", "tap ArrowLeft", "tap SelectButton",
				"tap EyeColor", "tap Color2", "wait 2", "tap DecorExit", "wait 1", "show Avatar");

			Assert.DoesNotContain("Exception", output);
			Assert.Contains("SelectButton\n  LockedUntilLevel\n", output);
			Assert.Contains("DressUp\n  Costume1\n", output);
			Assert.Contains("ShowDialog : NotEnoughCoins", output);
			Assert.Contains("Dialogs\n  NotEnoughCoins\n", output);
			Assert.Contains("FullScreens\n  BuyFullGame\n", output);
			Assert.Contains("costume selected", output);
			Assert.Contains("ElementName \"PetCostume1\"", output);
			string pet = output.Substring(output.LastIndexOf("\nAvatar\n"));
			Assert.Contains("  Hat0\n", pet);
			Assert.Contains("  Eyes0\n", pet);
			Assert.DoesNotContain("Costume", pet);
			var prefs = game.Prefs();
			Assert.Equal("20", prefs["coinsCount"]);
			Assert.Equal("0,1,0,0,0,0,0,0,0,0", prefs["boughtCharacter0"]);
			Assert.Equal("0", prefs["costumeSelected"]);
			Assert.Equal("0", prefs["characterActive0"]);
			Assert.Equal("2", prefs["colorActiveCharacterC5E0"]);
		}
	}
}
