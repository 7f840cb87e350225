// The pet in its rooms, run as its users do: the HUD's room buttons, touching and talking to the pet, its needs over
// time and the reminders; and two rules the needs rest on, through the game's classes.
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RoomsATests
{
	// The first run goes to the tutorial; the second opens the living room with the volume reminder open.
	static GameProcess Started()
	{
		// The process is returned still running its data folder; the caller disposes it through
		// using, and the one-second first run has already passed the tutorial.
		var game = new GameProcess();
		game.Run("wait 1");
		return game;
	}

	// The player comes back after this many hours (the time the game saved when it went to the background).
	static void AwayFor(GameProcess game, double hours)
	{
		string file = Path.Combine(game.DataFolder, "prefs");
		// ToBinary keeps the DateTime's Kind, so the local time the game reads back is the one
		// written; an hour away is now minus 1 hour.
		string line = "s OldExitTime=" + DateTime.Now.AddHours(-hours).ToBinary();
		// Only an existing OldExitTime line is rewritten; if the prefs file has none, the replace
		// changes nothing.
		File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), @"s OldExitTime=\S*", line));
	}

	static int Count(string text, string part)
	{
		// Escaping makes parts like ": WinkLeft\n" match literally; matches are counted without
		// overlap.
		return Regex.Matches(text, Regex.Escape(part)).Count;
	}

	[Fact]
	public void TheHudSwitchesRoomsButNotWhileADialogIsOpen()
	{
		using (var game = Started())
		{
			string output = game.Run("wait 1", "tap KitchenBut", "wait 1", "show Rooms", "tap Dialogs/VolumeAndroid/XButton",
				"tap KitchenBut", "wait 1", "show Rooms", "show RoomsInterface", "tap BathBut", "wait 1", "show Rooms",
				"tap BedBut", "wait 1", "show Rooms", "tap LivingBut", "wait 1", "show Rooms", "tap RecordVideosBut");
			// The kitchen tap made while the volume dialog is still open must leave the living
			// room shown; only after DialogsOff does the kitchen appear.
			Assert.Matches(new Regex(@"Rooms\n  LivingRoom\n[\s\S]*DialogsOff[\s\S]*Rooms\n  Kitchen\n"
				+ @"[\s\S]*RoomsInterface\n  KitchenInterface\n"
				+ @"[\s\S]*Rooms\n  BathRoom\n[\s\S]*Rooms\n  BedRoom\n[\s\S]*Rooms\n  LivingRoom\n"), output);
			Assert.Contains("[everyplay] StartRecording", output);
		}
	}

	[Fact]
	public void ThePetWinksIsHitGetsAngryLaughsAndJumpsButASlowTouchOnAnEyeIsNoWink()
	{
		using (var game = Started())
		{
			string output = game.Run("wait 1", "tap Dialogs/VolumeAndroid/XButton", "wait 200", "show IconAnimLiving/Percent",
				"tap ColliderEyeL", "tap ColliderEyeR", "wait 1", "tap ColliderBody", "wait 0.3", "tap ColliderBody", "wait 0.3",
				"tap ColliderBody", "wait 0.3", "tap ColliderBody", "wait 1.5", "press ColliderBody", "wait 2.2", "release ColliderBody",
				"swipe 0 300", "press ColliderEyeL", "wait 0.3", "release ColliderEyeL", "show IconAnimLiving/Percent");
			// Four quick body taps must come before PissedOff; the long press, release and swipe
			// lead to the laugh and the jump, and the living room's percent must have risen from
			// 90% to 97% by the end.
			Assert.Matches(new Regex(@"Text ""90%""[\s\S]*: WinkLeft\n[\s\S]*: WinkRight\n[\s\S]*(: Hit\n[\s\S]*){4}: PissedOff\n"
				+ @"[\s\S]*: Laugh2?\n[\s\S]*: (Spring|anim2[6-9])\n[\s\S]*Text ""97%"""), output);
			// The slow 0.3-second touch on the left eye adds no second WinkLeft.
			Assert.Equal(1, Count(output, ": WinkLeft\n"));
		}
	}

	// A second of sound at 16 kHz: a 440 Hz tone of the given loudness.
	static string Wav(string folder, string name, double loudness)
	{
		var bytes = new MemoryStream();
		var w = new BinaryWriter(bytes);
		int samples = 16000;
		// The RIFF size is 36 header bytes plus the data: 36 + 16000 × 2 = 32036.
		w.Write("RIFF".ToCharArray()); w.Write(36 + samples * 2); w.Write("WAVEfmt ".ToCharArray());
		// The fmt chunk is 16 bytes: PCM, mono, 16000 samples a second, 32000 bytes a second, 2
		// bytes a frame, 16 bits a sample.
		w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(16000); w.Write(32000); w.Write((short)2); w.Write((short)16);
		w.Write("data".ToCharArray()); w.Write(samples * 2);
		// Peaks are loudness × 32767: about 16383 for 0.5 and about 163 for 0.005.
		for (int i = 0; i < samples; i++) w.Write((short)(loudness * 32767 * Math.Sin(2 * Math.PI * 440 * i / 16000)));
		string path = Path.Combine(folder, name);
		File.WriteAllBytes(path, bytes.ToArray());
		return path;
	}

	[Fact]
	public void ThePetRepeatsWhatItHearsButNotAWhisper()
	{
		using (var game = Started())
		{
			string loud = Wav(game.DataFolder, "hello.wav", 0.5), quiet = Wav(game.DataFolder, "whisper.wav", 0.005);
			string output = game.Run("wait 1", "tap Dialogs/VolumeAndroid/XButton", "say " + loud, "wait 8", "say " + quiet, "wait 8");
			Assert.Matches(new Regex(@"\[microphone\] hears .*hello.wav[\s\S]*Ponavlja sta je cuo[\s\S]*"
				+ @"\[microphone\] hears .*whisper.wav"), output);
			// Only the loud clip is repeated; the whisper is heard but not answered.
			Assert.Equal(1, Count(output, "Ponavlja sta je cuo"));
		}
	}

	[Fact]
	public void NeedsFallWhilePlayingAndAfterAnAbsenceTheBubblesLeadToTheRoomsAndTheTiredAndSickDialogsOpen()
	{
		using (var game = Started())
		{
			// The pause sends the game to the background and saves its exit time, which AwayFor
			// then overwrites before the next run.
			string playing = game.Run("wait 1", "tap Dialogs/VolumeAndroid/XButton", "wait 61", "show IconAnimKitchen/Percent", "pause");
			Assert.Contains("Text \"97%\"", playing);

			AwayFor(game, 1);
			string tired = game.Run("wait 21", "show ControlBubbles", "tap IcoPissBubble", "wait 1", "show Rooms", "tap LivingBut",
				"wait 1", "tap GameConsole", "tap BubbleSmash", "show Dialogs", "tap Dialogs/ToTired/XButton", "pause");
			Assert.Matches(new Regex(@"PUSTA ANIMACIJU : Hungry\n[\s\S]*ControlBubbles\n  PissBubble\n[\s\S]*Rooms\n  BathRoom\n"
				+ @"[\s\S]*Dialogs\n  ToTired\n    XButton\n    PotionsButton\n      PotionsAmount ""1""\n[\s\S]*DialogsOff"), tired);
			// An hour away leaves the bedroom energy at zero, which is why the tired dialog
			// opened.
			Assert.Equal("0", game.Prefs()["EnergyBedroom"]);

			AwayFor(game, 25);
			string sick = game.Run("wait 1", "tap Dialogs/VolumeAndroid/XButton", "tap GameConsole", "wait 11", "tap IcoSickBubble",
				"show Dialogs", "tap Dialogs/ToSick/XButton", "wait 10", "tap IcoSickBubble", "wait 1", "show Rooms");
			// The sick dialog opens by itself before the first bubble tap, so that tap finds no
			// active object; once it is closed, the bubble leads to the kitchen.
			Assert.Matches(new Regex(@"ShowDialog : ToSick\n[\s\S]*no such active object\nDialogs\n  ToSick\n[\s\S]*DialogsOff"
				+ @"[\s\S]*Rooms\n  Kitchen\n"), sick);
		}
	}

	[Fact]
	public void PausingSchedulesTheRemindersForTheNeedDueFirstOnceHoweverOftenItPauses()
	{
		using (var game = Started())
		{
			// Two pauses in a row must leave one set of reminders, not two.
			string output = game.Run("wait 2", "pause", "resume", "wait 21", "pause", "pause", "platform");
			Assert.Matches(new Regex(@"NotifikacijaStandardna\(Your tooth is sleepy. Time for bed!, 100, \d+\)[\s\S]*"
				+ @"NotifikacijaStandardna\(Your tooth needs a bath!, 100, \d+\)"), output);
			string kept = output.Substring(output.LastIndexOf("notifications:"));
			// The anchored pattern fixes the whole list in order: 604800 s is seven days, 86400 s
			// one day.
			Assert.Matches(new Regex(@"^notifications:\n  id 100 in \d+ s .*needs a bath!\n  id 101 in 604800 s .*\n"
				+ @"  id 105 in 86400 s .*sick.*\n  id 120 in \d+ s .*\n  id 121 in \d+ s .*\n"), kept);
		}
	}
}

/// <summary>Rules the needs rest on, through the game's classes on the engine stand-in.</summary>
[Collection("engine")]
public class RoomsARulesTests
{
	static RoomsARulesTests()
	{
		// Each run gets a fresh data folder before any test of the class touches the engine.
		string data = Path.Combine(Path.GetTempPath(), "game-test-engine-" + Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable("GAME_DATA", data);
	}

	[Fact]
	public void EachMiniGamePlayedCostsThreeKitchenAndThreeBedroomEnergy()
	{
		// Prefs are set before the boot, which reads them; TutorialShown keeps the boot off the
		// tutorial and an exit time of now means no absence.
		PlayerPrefs.SetString("TutorialShown", "aaa");
		PlayerPrefs.SetInt("EnergyKitchen", 50);
		PlayerPrefs.SetInt("EnergyBedroom", 50);
		PlayerPrefsX.SetBool("LeftToSleep", false);
		PlayerPrefs.SetString("OldExitTime", DateTime.Now.ToBinary().ToString());
		Engine.RegisterScene(0, Scene0.Build);
		Engine.RegisterScene(1, Scene1.Build);
		Engine.Boot(0);
		Engine.RunSeconds(1);
		EnergyController energy = Camera.main.GetComponent<MediatorAnimatorController>().LivingRoom.GetComponent<LivingRoomMain>()
			.EnergyControllerTrans.GetComponent<EnergyController>();

		// Two mini-games played, and back in the main scene.
		ConstSet.finishedMiniGame = true;
		ConstSet.miniGamesCounter = 2;
		// Resuming with two finished mini-games charges 3 each: 50 − 6 = 44 in both rooms.
		Engine.SendToAll("OnApplicationPause", false);

		Assert.Equal(50 - 6, energy.getKitchenEnergy());
		Assert.Equal(50 - 6, energy.getBedRoomEnergy());
		// What this scene leaves in the shared state: back from mini-games, the volume reminder of a first start.
		ConstSet.fromMiniGames = false;
		ConstSet.dialogActive = false;
	}

	[Fact]
	public void AReminderThatFallsAt22OrLaterMovesToNineTheNextMorning()
	{
		string tz = Environment.GetEnvironmentVariable("TZ");
		try
		{
			// A zone where it is now between 21:00 and 22:00, and a sleepy-pet reminder due at 22:00 and a bit.
			int offset = ((21 - DateTime.UtcNow.Hour) % 24 + 24) % 24;
			if (offset > 12) offset -= 24;
			// Etc/GMT names carry the inverted sign, so an offset of −8 gives Etc/GMT+8, eight
			// hours behind UTC.
			Environment.SetEnvironmentVariable("TZ", "Etc/GMT" + (offset > 0 ? "-" : "+") + Math.Abs(offset));
			// The cache is cleared so that DateTime.Now uses the new TZ.
			TimeZoneInfo.ClearCachedData();
			DateTime now = DateTime.Now;
			double intoHour = now.Minute * 60 + now.Second + now.Millisecond / 1000.0;
			// The delay ends half the elapsed part of the hour past 22:00: at 21:40, intoHour is
			// 2400, so the delay is 2400 s and the reminder is due at 22:20, always before 23:00.
			int delay = (int)(3600 - intoHour / 2);
			Assert.Equal(21, now.Hour);

			ControlNotifications reminders = new GameObject("Reminders", typeof(ControlNotifications)).GetComponent<ControlNotifications>();
			string[] texts = new string[23];
			for (int i = 0; i < texts.Length; i++) texts[i] = "text " + i;
			reminders.SetNotifTexts(texts);
			Comunication.moguNotifikacije = true;
			ConstSet.notificationOn = true;
			ConstSet.isSleeping = false;
			// The delay goes in the third argument; the others are one day each.
			reminders.ScheduleNotifications(false, 0, delay, 86400, 86400, 86400, 86400, 86400);

			// The report must list id 100 with text 10 among the scheduled reminders.
			Match due = Regex.Match(Engine.PlatformReport(), @"id 100 in (\d+) s .*: text 10");
			Assert.True(due.Success);
			DateTime at = now.AddSeconds(int.Parse(due.Groups[1].Value));
			Assert.Equal(now.Date.AddDays(1), at.Date);
			Assert.Equal(9, at.Hour);
		}
		finally
		{
			// TZ is restored even when an assertion fails; a null restores it unset.
			Environment.SetEnvironmentVariable("TZ", tz);
			TimeZoneInfo.ClearCachedData();
		}
	}
}
