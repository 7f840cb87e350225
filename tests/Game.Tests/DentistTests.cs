/*
 * Drives the built game as a player would, through GameProcess, and checks what it printed and the
 * prefs it saved; the in-process class instead boots registered scenes directly.
 * StartAndStayAwayTwoDays makes the first run write the prefs file, then rewrites its OldExitTime
 * line two days back, so that the next Run starts with a sick pet. The dentist test walks through
 * the four tools in order and reads the log piece by piece, then checks the living room and a
 * later visit from the console.
 */
using UnityEngine;
using System;
using System.IO;
using System.Linq;
using Xunit;

public class DentistTests
{
	/// <summary>The first run (the tutorial's), then the player stays away two days: the pet comes back sick.</summary>
	static void StartAndStayAwayTwoDays(GameProcess game)
	{
		// The first run must end before the prefs file is read, because that run writes it.
		game.Run("wait 1");
		string file = Path.Combine(game.DataFolder, "prefs");
		// Any existing OldExitTime line is dropped so that only the added one remains; the "s "
		// prefix is the two characters that Prefs() skips when it reads a key.
		var lines = File.ReadAllLines(file).Where(l => !l.StartsWith("s OldExitTime=")).ToList();
		// ToBinary stores the time as a single long, kind included.
		lines.Add("s OldExitTime=" + DateTime.Now.AddDays(-2).ToBinary());
		File.WriteAllLines(file, lines);
	}

	[Fact]
	public void TheDentistCuresTheSickPetWithAllFourToolsAndTheLivingRoomSeesItCured()
	{
		using (var game = new GameProcess())
		{
			StartAndStayAwayTwoDays(game);
			string output = game.Run("wait 3", "tap GameConsole", "tap SickIcon1", "wait 1",
				"tap WelcomeDentistDialog/XButton", "tap WelcomeDentistDialog1/OkButton",
				"drag Brush 0 1 4",
				"drag Scraper -2 2.2", "drag Scraper -1.2 2.2", "drag Scraper -0.4 2.2", "drag Scraper 0.4 2.2",
				"drag Scraper 1.2 2.2", "drag Scraper 2 2.2",
				// the first caries drilled twice counts once
				"drag Drill -2.4 1.2 3", "drag Drill -2.4 1.2 3", "drag Drill -1.6 1.2 3", "drag Drill -0.8 1.2 3",
				"drag Drill 0 1.2 3", "drag Drill 0.8 1.2 3", "drag Drill 1.6 1.2 3", "show Hands",
				"drag Drill 2.4 1.2 3", "show Hands",
				"drag Suction -2.4 -0.5 0.3", "drag Suction -1.8 -0.5 0.3", "drag Suction -1.2 -0.5 0.3",
				"drag Suction -0.6 -0.5 0.3", "drag Suction 0 -0.5 0.3", "drag Suction 0.6 -0.5 0.3",
				"drag Suction 1.2 -0.5 0.3", "drag Suction 1.8 -0.5 0.3", "drag Suction 2.4 -0.5 0.3",
				"wait 4", "key Escape", "wait 2", "tap GameConsole", "wait 1");
			Assert.Contains("ShowDialog : ToSick", output);
			Assert.Contains("Ordinacija iz Dijaloga", output);
			// The two "show Hands" commands split the log into three parts: hands[0] covers seven
			// distinct caries drilled, hands[1] starts with the first listing and includes the
			// eighth drill, and hands[2] starts with the second listing and includes the suction.
			// "Finished 1" appears only once the eighth caries is drilled.
			string[] hands = output.Split("\nHands\n");
			Assert.DoesNotContain("Finished 1", hands[0]);
			Assert.StartsWith("  DrillHand", hands[1]);
			Assert.Contains("Finished 1", hands[1]);
			Assert.StartsWith("  SuctionHand", hands[2]);
			Assert.Contains("FINISHEEEEEED", hands[2]);
			// Only the last load of scene 1, the return after Escape, is checked, so that the
			// earlier visit to the sick pet does not count.
			string back = output.Substring(output.LastIndexOf("Loader: loading scene 1"));
			Assert.Contains("Ulazi u Mini Games sa konzole", back);
			Assert.DoesNotContain("ShowDialog : ToSick", back);
			Assert.Equal("100", game.Prefs()["EnergyHealth"]);

			// A later visit from the console: no welcome dialogs and, all tools learnt, no hands; X leads back.
			output = game.Run("wait 3", "tap DentistConsole", "wait 1", "show WelcomeDentistDialog", "show Tut",
				"tap XButton", "wait 1");
			// Each of the two "show" commands for an absent object prints one "no such active
			// object", so there are two, and splitting gives three pieces.
			Assert.Equal(2, output.Split("no such active object").Length - 1);
			// The load of scene 1 is looked for only after the console entry line, so that it
			// comes from the X tap.
			Assert.Contains("Loader: loading scene 1", output.Substring(output.IndexOf("Ordinacija sa konzole")));
		}
	}

	[Fact]
	public void BackFromTheDentistThroughTheTooSickDialogTheBackButtonLeavesTheGame()
	{
		using (var game = new GameProcess())
		{
			StartAndStayAwayTwoDays(game);
			string output = game.Run("wait 3", "tap GameConsole", "tap SickIcon2", "wait 1",
				"key Escape", "key Escape", "key Escape", "wait 2", "key Escape", "show Rooms");
			// From the last main-scene load onward, the log must show the platform notification
			// call, and "show Rooms" must not list the living room.
			string back = output.Substring(output.LastIndexOf("Loader: loading scene 1"));
			Assert.Contains("[platform] NotifikacijaStandardna(", back);
			Assert.DoesNotContain("LivingRoom", back);
		}
	}
	[Fact]
	public void TheBrushingRoomFromTheBathroomRunsItsTwoMinutesPaysOnceAndLeadsBack()
	{
		using (var game = new GameProcess())
		{
			game.Run("wait 1");
			// The volume dialog is closed first so that the bathroom button can be tapped.
			string output = game.Run("wait 3", "tap VolumeAndroid/XButton", "tap BathBut", "wait 1", "tap ScrubRoomIcon", "wait 1",
				"tap WelcomeScrubDialog/OkButton", "wait 3", "show Controller/Timer",
				// a finger that touches X and slides off it leaves the room open
				"drag Controller/XButton 0 0", "wait 125", "show Controller/Timer", "wait 5", "key Escape", "wait 1");
			Assert.Contains("Loader: loading scene 12", output);
			// The timer is shown after three seconds in the room and again after 125 more, so one
			// of these shows must read "1:58" and the other "0:00".
			Assert.Contains("Timer \"1:58\"", output);
			Assert.Contains("Timer \"0:00\"", output);
			Assert.Contains("ScrubFinished", output);
			// The count is exact, so a second payment would also show up here.
			Assert.Equal(5, output.Split("Increasing coins count").Length - 1);
			Assert.Contains("energy controller else if(ConstSet.fromBrushingRoom)",
				output.Substring(output.LastIndexOf("Loader: loading scene 1")));
			// Prefs persist across runs, so the second run below must leave this same total.
			Assert.Equal("1010", game.Prefs()["coinsCount"]);

			// Again, closed with Escape and left with X at once: no reward.
			output = game.Run("wait 3", "tap VolumeAndroid/XButton", "tap BathBut", "wait 1", "tap ScrubRoomIcon", "wait 1", "key Escape",
				"tap Controller/XButton", "wait 1");
			// A load of scene 1 that comes after the entry into scene 12 shows that the X tap left
			// the room.
			Assert.Contains("Loader: loading scene 1", output.Substring(output.IndexOf("Loader: loading scene 12")));
			Assert.Equal("1010", game.Prefs()["coinsCount"]);
		}
	}
}

/// <summary>The phone's own way into the brushing room (from its brushing reminder): Comunication.Scrub.</summary>
[Collection("engine")]
public class BrushingRoomRulesTests
{
	[Fact]
	public void ThePhonesScrubCallOpensTheBrushingRoomFromTheMainScene()
	{
		// The pref is set before any scene boots, so the scenes read it at start.
		PlayerPrefs.SetString("TutorialShown", "aaa");
		// Scenes are registered before Boot. Scene 0 and then scene 1 are booted, so the main
		// scene is current when the message is sent.
		Engine.RegisterScene(0, Scene0.Build);
		Engine.RegisterScene(1, Scene1.Build);
		Engine.RegisterScene(12, Scene12.Build);
		Engine.Boot(0);
		Engine.Boot(1);
		Engine.RunSeconds(1);

		// Half a second is then given for the loader to switch to scene 12.
		GameObject.Find("Comunication").SendMessage("Scrub", "");
		Engine.RunSeconds(0.5f);

		Assert.Equal(12, Engine.CurrentScene);
		Assert.NotNull(GameObject.Find("WelcomeScrubDialog"));
	}
}
