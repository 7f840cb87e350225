// The tutorial (scene 11, the first run of a fresh data folder), run as its users do; and the reminder it schedules
// for the sleeping pet.
using System.Text.RegularExpressions;
using Xunit;

public class TutorialTests
{
	[Fact]
	public void TheFirstRunTeachesTheStepsInOrderRewardsAndNamesThePetThenTheMainSceneOrSkipsToTheName()
	{
		using (var game = new GameProcess())
		{
			// The lamp tapped while the pet still sleeps does not wake it.
			string output = game.Run(new[] { "wait 1", "show Tutorial", "press ColliderBody", "wait 1", "release ColliderBody",
				"wait 1", "show Tutorial", "tap KitchenBut", "wait 1", "drag HranaDrinks0 0 0.5", "tap BathBut", "wait 1",
				"drag Avatar 1.92 2.6", "wait 3.5", "tap BedBut", "wait 1", "tap Lamp0", "wait 1", "tap Lamp0", "show Rooms/BedRoom",
				"wait 4", "tap Lamp0", "wait 2.5", "show TutorialReward", "tap XButton", "wait 1", "type Rex", "wait 0.5",
				"tap OkDugme", "wait 2", "show Rooms/LivingRoom" });
			Assert.Matches(new Regex(@"loading scene 11\n[\s\S]*: PetMePlease\n[\s\S]*Tutorial\n  HandPet\n  SpeechPetMe\n"
				+ @"[\s\S]*: CurrentlyPetting\n[\s\S]*: ImHungry\n[\s\S]*Tutorial\n  HandKitchenBut\n  SpeechHungry\n[\s\S]*: DragFood\n"
				+ @"[\s\S]*: ToiletTime\n[\s\S]*: DragToToilet\n[\s\S]*: OnToilet\n[\s\S]*: ImSleepy\n[\s\S]*: InBedroomSleppy\n"
				+ @"[\s\S]*: Sleeping\n[\s\S]*BedRoom\n  LapmsHolder\n    Lamp0\n  Darkness\n[\s\S]*: TurnOnTheLight\n[\s\S]*: Completed\n"
				+ @"[\s\S]*Zavrsio Tutorial[\s\S]*TutorialReward\n  Background\n  XButton\n[\s\S]*Loader: loading scene 1\n"
				+ @"[\s\S]*LivingRoom\n  GameConsole\n"), output);
			Assert.Equal(12, Regex.Matches(output, "StateOfTutorial : ").Count);
			var prefs = game.Prefs();
			Assert.Equal("Rex", prefs["ImeKaraktera"]);
			Assert.Equal("1100", prefs["coinsCount"]);

			string second = game.Run("wait 2");
			Assert.Contains("Loader: loading scene 1\n", second);
			Assert.DoesNotContain("StateOfTutorial", second);
		}
		using (var game = new GameProcess())
		{
			string output = game.Run("wait 1", "tap SkipTutorialBut", "wait 1", "show NameYourPet", "tap xDugme", "wait 1");
			Assert.Matches(new Regex(@": Skipped\n[\s\S]*Skipovao Tutorial[\s\S]*NameYourPet\n  PetName ""Tooth""\n[\s\S]*"
				+ @"Loader: loading scene 1\n"), output);
			Assert.False(game.Prefs().ContainsKey("tutorialCompletedFirstTime"));
			Assert.Equal("1000", game.Prefs()["coinsCount"]);
		}
	}

	// Paused while the pet sleeps, the tutorial scheduled the "rested" reminder after the rest it
	// already had (bed × t_upBedE) instead of the rest it still needs ((100 − bed) × t_upBedE, as EnergyController does).
	[Fact]
	public void ThePetPausedAsleepIsRemindedWhenItWillBeRested()
	{
		using (var game = new GameProcess())
		{
			// Petted, fed, on the toilet, in bed with the light off; a second of sleep.
			string output = game.Run("wait 1", "press ColliderBody", "wait 1", "release ColliderBody", "tap KitchenBut", "wait 1",
				"drag HranaDrinks0 0 0.5", "tap BathBut", "wait 1", "drag Avatar 1.92 2.6", "wait 3.5", "tap BedBut", "wait 1",
				"tap Lamp0", "wait 1", "show IconAnimBedroom/Percent", "pause");
			Match m = new Regex(@"Text ""(\d+)%""\n[\s\S]*bedroom sleeping : (\d+)\n").Match(output);
			Assert.True(m.Success, output);
			int bed = int.Parse(m.Groups[1].Value);
			Assert.InRange(bed, 1, 49);
			Assert.Equal((100 - bed) * 20, int.Parse(m.Groups[2].Value));
		}
	}
}
