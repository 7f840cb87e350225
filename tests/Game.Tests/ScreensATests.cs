// Settings and its sub-screens, language, naming the pet, newsletter, photo and share, video recording,
// achievements, the rate and volume dialogs and the mini-games menu, run from the start; and the rules they rest on.
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using ArabicSupport;
using UnityEngine;
using Xunit;

public class ScreensATests
{
	// The first start goes to the tutorial; the next opens the main scene, where the volume reminder is closed first.
	static string Started(GameProcess game, params string[] commands)
	{
		// Only the second run's output is returned; this first run's output is dropped.
		game.Run("wait 1");
		// Two slots come before the caller's commands: a three-second wait for the scene, then the
		// tap that closes the volume reminder. Three commands give an array of five.
		string[] all = new string[commands.Length + 2];
		all[0] = "wait 3";
		all[1] = "tap VolumeAndroid/OkButton";
		commands.CopyTo(all, 2);
		return game.Run(all);
	}

	// A text of the main scene's Arabic texts as the screen shows it.
	static string Arabic(string section, int id)
	{
		XmlDocument doc = new XmlDocument();
		doc.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "Lokalizacija", "Main", "Arapski.xml"));
		// The XPath finds a t element with this id under any element named section. If none
		// exists, SelectSingleNode gives null and InnerText throws. ArabicFixer.Fix shapes the
		// text as the game does, so asserts compare it with the screen's output.
		return ArabicFixer.Fix(doc.SelectSingleNode("//" + section + "/t[@id='" + id + "']").InnerText);
	}

	[Fact]
	public void SettingsSwitchesSoundAndRemindersOffForGoodAndLeadsToItsScreens()
	{
		using (var game = new GameProcess())
		{
			// The press on one button and release on another should change nothing. Sound is then
			// switched off once and reminders three times, so they go on, off, on, off.
			string first = Started(game, "tap SettingsBut", "press SoundButton", "release NotificationButton", "show Settings",
				"tap SoundButton", "tap NotificationButton", "tap NotificationButton", "tap NotificationButton",
				"tap HowToPlayButton", "show FullScreens", "tap BackButton", "tap LegalSupportButton", "wait 1",
				"tap CreditsButton", "wait 1", "tap MusicLink", "tap LicenceLink", "tap BackButton", "tap FAQButton", "wait 1",
				"key Escape", "tap PrivacyButton", "tap PrivacyContact", "tap XButton", "wait 1", "show FullScreens", "pause", "platform");
			// This comes from the show Settings right after the press and release pair: both are
			// still on, so that pair was no tap.
			Assert.Contains("SoundOn\n  NotificationButton\n    NotificationsOn", first);
			Assert.Contains("Zvuk : iskljucen", first);
			Assert.Contains("HowToPlay\n    XButton", first);
			Assert.Contains("[url] http://incompetech.com", first);
			Assert.Contains("[url] http://creativecommons.org/licenses/by/3.0/", first);
			Assert.Contains("[platform] CallFAQ(Engleski)", first);
			Assert.Contains("Vodi na : mail contact@gamestudio.example", first);
			// A FullScreens line with no indented child after it means every full screen is closed
			// after the privacy screen's X.
			Assert.Matches(new Regex("\nFullScreens\n(?! )"), first);
			// With reminders off, the pause lists no scheduled notification.
			Assert.Contains("notifications: none", first);
			Assert.Equal("0", game.Prefs()["soundOn"]);
			Assert.Equal("0", game.Prefs()["NotificationOn"]);

			// The second run starts from the stored prefs, with both off. One tap on each turns
			// them back on, so the pause again lists one with id 100.
			string second = game.Run("wait 3", "tap SettingsBut", "show Settings/SoundButton", "show Settings/NotificationButton",
				"tap SoundButton", "tap NotificationButton", "tap XButton", "pause", "platform");
			Assert.Contains("SoundButton\n  SoundOff", second);
			Assert.Contains("NotificationButton\n  NotificationsOff", second);
			Assert.Contains("id 100 in", second);
			Assert.Equal("1", game.Prefs()["soundOn"]);
		}
	}

	[Fact]
	public void ArabicChangesTheMainSceneTheMiniGamesAndTheRemindersTextsAndStaysAfterARestart()
	{
		using (var game = new GameProcess())
		{
			// Expected texts come from the same XML and the same fixer the game uses, so no Arabic
			// string is written in the test.
			string level = Arabic("Tekstovi", 123);
			// The press on English and release on Arabic should leave English selected, as the
			// first show Language checks.
			string first = Started(game, "tap SettingsBut", "tap LanguageButton", "press English", "release Arabic", "show Language",
				"tap Arabic", "show Language", "tap XButton", "wait 1", "show LevelController", "pause", "platform");
			Assert.Contains("English\n        Selected\n      Arabic\n  XButton", first);
			Assert.Contains("Arabic\n        Selected", first);
			// The level label is the text with id 123, followed by a space and the level number.
			Assert.Contains("TextLevel \"" + level + " 1\"", first);
			// A reminder text, id 10 of Notifikacije, shows after a colon in the pause's platform
			// output.
			Assert.Contains("): " + Arabic("Notifikacije", 10), first);
			Assert.Equal("Arapski", game.Prefs()["language"]);

			// After a restart, in Flappy (XMLMini) too; then back to English.
			XmlDocument mini = new XmlDocument();
			mini.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "Lokalizacija", "MiniIgrice", "Arapski.xml"));
			string second = game.Run("wait 3", "show LevelController", "tap GameConsole", "wait 1", "tap Flappy", "wait 1", "show TapToStart");
			Assert.Contains("TextLevel \"" + level + " 1\"", second);
			// ChildNodes[3] is the fourth child of the mini-game file's root, the text Flappy puts
			// on TapToStart.
			Assert.Contains("TapToStart \"" + ArabicFixer.Fix(mini.FirstChild.ChildNodes[3].InnerText) + "\"", second);

			string third = game.Run("wait 3", "tap VolumeAndroid/OkButton", "tap SettingsBut", "tap LanguageButton", "tap English",
				"tap XButton", "wait 1", "show LevelController", "tap GameConsole", "wait 1", "tap Flappy", "wait 1", "show TapToStart");
			Assert.Contains("TextLevel \"Level 1\"", third);
			Assert.Contains("TapToStart \"Tap to start\"", third);
			// Choosing English again stores Engleski and resets langIndex to 0.
			Assert.Equal("Engleski", game.Prefs()["language"]);
			Assert.Equal("0", game.Prefs()["langIndex"]);
		}
	}

	[Fact]
	public void TheTutorialsEndNamesThePetAndCutsTooLongANameThenTheMainSceneOpens()
	{
		using (var game = new GameProcess())
		{
			// A type command with no text clears the field. The X path is skipped here: the Edit
			// then Ok buttons finish naming.
			string run = game.Run("wait 2", "tap SkipTutorialBut", "type Zubko", "show NameYourPet/PetName", "type VeryLongToothName", "show NameYourPet/PetName",
				"prefs ImeKaraktera", "type", "show NameYourPet/PetName", "prefs ImeKaraktera", "tap EditDugme", "wait 1", "type Mali",
				"tap OkDugme", "wait 3", "show Rooms/LivingRoom");
			Assert.Contains("Loader: loading scene 11", run);
			// The screen still showed Zubko, but the 17-letter name was stored as its first 13
			// letters.
			Assert.Contains("PetName \"Zubko\"\nPetName \"Zubko\"\nImeKaraktera = VeryLongTooth", run);
			// An empty entry falls back to Tooth, both on screen and in the prefs.
			Assert.Contains("PetName \"Tooth\"\nImeKaraktera = Tooth", run);
			// The newline keeps "scene 11" from counting as a load of scene 1.
			Assert.Contains("Loader: loading scene 1\n", run);
			Assert.Contains("LivingRoom\n  GameConsole", run);
			Assert.Equal("Mali", game.Prefs()["ImeKaraktera"]);
			Assert.Equal("aaa", game.Prefs()["NameYourPetShown"]);
		}
	}

	[Fact]
	public void TheNewsletterRefusesAnEmptyOrWrongFormAndRewardsASubscriptionTheServerTakes()
	{
		// The newsletter server runs as a separate dotnet process. Its standard output is
		// redirected so the test can read its address and what it received.
		var info = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Newsletter.dll") + "\"")
		{
			RedirectStandardOutput = true,
			UseShellExecute = false,
		};
		using (Process server = Process.Start(info))
		using (var game = new GameProcess())
		{
			try
			{
				string listening = server.StandardOutput.ReadLine();
				game.Env["NEWSLETTER_URL"] = listening.Substring(listening.IndexOf("http://"));
				// There are three sends: an empty form, then name 12345 with email ana.example,
				// then a valid name and email. Only the last should reach the server.
				string run = Started(game, "tap CoinsBut", "tap SubscribeRow", "wait 1", "tap SendDugme", "show Subscribe/Panel/Form",
					"tap NameDugme", "type 12345", "tap EmailDugme", "type ana.example", "tap SendDugme", "tap NameDugme", "type Ana",
					"tap EmailDugme", "type ana@mail.b2b.com", "tap SendDugme", "wait 2", "show Dialogs", "tap RewardX", "wait 1");
				Assert.Contains("ErrorName\n    Text \"Please enter your name.\"\n  ErrorEmail\n    Text \"Please enter a valid email address.\"", run);
				// Two rejections are logged, one for each of the first two sends.
				Assert.Equal(2, Regex.Matches(run, "NIJE DOBAR Email").Count);
				Assert.Contains("[platform] LogujFlurryDogadjaj(Subscribe: Subscribe Uspesan)", run);
				Assert.Contains("RewardFBVideoTWVK\n    RewardBackground\n    RewardX\n    Coins \"+200\"", run);
				Assert.Equal("1", game.Prefs()["subscribeovao"]);
				// 1200 is the starting 1000 coins plus the 200 reward.
				Assert.Equal("1200", game.Prefs()["coinsCount"]);
			}
			finally
			{
				// The kill sits in finally, so the server ends even when an assert fails.
				// ReadToEnd afterwards still gets what it printed before.
				server.Kill();
			}
			string recorded = server.StandardOutput.ReadToEnd();
			// One subscription reached the server; the rejected forms sent nothing.
			Assert.Single(Regex.Matches(recorded, "subscribed "));
			Assert.Contains("subscribed name=Ana email=ana@mail.b2b.com list=LIST_ID_ENGLISH game=MyVirtualTooth", recorded);
		}
	}

	// The naming screen's keyboard, left open by its X, took what was typed into the tapped fields.
	[Fact]
	public void AfterTheNamingScreensXTypingGoesToTheTappedInputField()
	{
		using (var game = new GameProcess())
		{
			// The X on the naming screen skips naming, and the reminder is closed by its own X.
			// The form's fields must then take the typed text.
			string run = game.Run("wait 1", "tap SkipTutorialBut", "tap xDugme", "wait 3", "tap Dialogs/VolumeAndroid/XButton", "tap CoinsBut",
				"tap SubscribeRow", "wait 1", "tap NameDugme", "type Ana", "tap EmailDugme", "type ana@example.com", "tap SendDugme");
			Assert.Contains("Dobar je Email", run);
			Assert.DoesNotContain("NIJE", run);
		}
	}

	[Fact]
	public void ThePictureIsSavedUnderTheDataFolderAndSharedOrSavedToTheGallery()
	{
		using (var game = new GameProcess())
		{
			string photo = Path.Combine(game.DataFolder, "Tooth", "Photo01.png");
			// The press on Share and release on Save is no tap, so the share call must appear only
			// once.
			string run = Started(game, "tap ScreenshotBut", "wait 2", "show ShareImage", "press ShareButton", "release SaveButton",
				"tap ShareButton", "tap SaveButton", "wait 1", "show FullScreens", "tap ScreenshotBut", "wait 2", "key Escape", "wait 1",
				"show FullScreens");
			Assert.Contains("ShareImage\n  SaveButton\n  ShareButton\n  Picture", run);
			// The path is escaped because its separators and dot are regex metacharacters.
			Assert.Single(Regex.Matches(run, Regex.Escape("[platform] ShareSlikeDefault(" + photo + ")")));
			Assert.Contains("[platform] OsveziGaleriju(" + photo + ")", run);
			// FullScreens is empty twice: after Save, and after Escape on the second photo.
			Assert.Equal(2, Regex.Matches(run, "\nFullScreens\n(?! )").Count);
			Assert.True(File.Exists(photo));
			Assert.True(File.Exists(Path.Combine(game.DataFolder, "Tooth", "Photo02.png")));
			// The second photo is numbered 02, and brojka keeps the count at 2.
			Assert.Equal("2", game.Prefs()["brojka"]);
		}
	}

	// The photo has the screen's size (ratio 0.5625), and the share screen has the frame placed from it.
	[Fact]
	public void ThePhotoHasTheScreensSizeAndTheShareScreenItsFrame()
	{
		using (var game = new GameProcess())
		{
			string run = Started(game, "tap ScreenshotBut", "wait 2", "show ShareImage/Frame");
			byte[] png = File.ReadAllBytes(Path.Combine(game.DataFolder, "Tooth", "Photo01.png"));
			// Bytes 16 to 23 of a PNG are the header's width and height as big-endian 32-bit
			// integers: 4 × 256 + 56 = 1080 and 7 × 256 + 128 = 1920, and 1080 / 1920 = 0.5625.
			Assert.Equal(new byte[] { 0, 0, 4, 56, 0, 0, 7, 128 }, png[16..24]); // 1080 x 1920
			Assert.Contains("Frame\n  LeftFrame\n  RightFrame\n  ScalableFrame", run);
		}
	}

	// A two-line Arabic item name reads from its top line, so the bottom line then the top one (as
	// shown, right to left) make the whole name shaped for display.
	[Fact]
	public void TwoLineArabicItemNamesInTheLevelMapReadInOrder()
	{
		using (var game = new GameProcess())
		{
			string run = Started(game, "tap SettingsBut", "tap LanguageButton", "tap Arabic", "tap XButton", "wait 1", "tap LevelBut",
				"wait 1", "tap Level5", "wait 1", "show Elements", "tap Level6", "wait 1", "show Elements", "tap Level15", "wait 1", "show Elements");
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "Lokalizacija", "Main", "Arapski.xml"));
			var names = new System.Collections.Generic.HashSet<string>();
			// This collects every text of the main Arabic file, shaped, as the set of whole names
			// a joined pair must match.
			foreach (XmlNode t in doc.SelectNodes("//t")) names.Add(ArabicFixer.Fix(t.InnerText));
			// The output writes a line break inside a text as a backslash and n, which the
			// verbatim pattern matches literally. Group 1 is the top line, group 2 the bottom.
			MatchCollection broken = Regex.Matches(run, @"Text ""(.+)\\n(.+)""");
			Assert.NotEmpty(broken);
			// A shown "AB\nCD" is checked as "CD AB": bottom line, space, top line.
			foreach (Match m in broken) Assert.Contains(m.Groups[2].Value + " " + m.Groups[1].Value, names);
		}
	}

	[Fact]
	public void TheRecordButtonStartsAndStopsARecordingAndOffersToShareIt()
	{
		using (var game = new GameProcess())
		{
			// The press and release pair starts nothing. Two recordings follow, each started and
			// stopped by a tap on the record button, with the language set to English between
			// them.
			string run = Started(game, "press RecordVideosBut", "release SettingsBut", "tap RecordVideosBut", "wait 2", "tap RecordVideosBut",
				"tap SettingsBut", "tap LanguageButton", "tap English", "tap XButton", "wait 1", "tap RecordVideosBut", "wait 1",
				"tap RecordVideosBut");
			Assert.Equal(2, Regex.Matches(run, Regex.Escape("[everyplay] StartRecording")).Count);
			// Each stop comes right after the call that blocks resume and right before the
			// recording's name is set.
			Assert.Equal(2, Regex.Matches(run, Regex.Escape("[platform] OnemoguciResume(sss)\n[everyplay] StopRecording\n[everyplay] SetMetadata Name=")).Count);
			Assert.Contains("SetMetadata Name=Look at my tooth pet!\n[everyplay] ShowSharingModal", run);
			// The other recording's name starts with one of these words.
			Assert.Matches(new Regex("SetMetadata Name=(Playing|My Virtual|Taking).*\n\\[everyplay\\] ShowSharingModal"), run);
		}
	}

	[Fact]
	public void TheVolumeReminderAndTheRateDialogsOpenOnTheirStartsAndTheirButtonsWork()
	{
		using (var game = new GameProcess())
		{
			// The first run only passes the tutorial start.
			game.Run("wait 1");
			string first = game.Run("wait 3", "show Dialogs", "tap VolumeAndroid/XButton", "show Dialogs");
			// The reminder opens on this start, and its X leaves Dialogs with no child.
			Assert.Contains("Dialogs\n  VolumeAndroid\n    XButton\n    OkButton\nDialogsOff\nDialogs\n", first);
			string second = game.Run("wait 3", "show Dialogs");
			// After the X, the next start shows no dialog; the start after that shows the reminder
			// again.
			Assert.DoesNotContain("ShowDialog", second);
			string third = game.Run("wait 3", "tap VolumeAndroid/OkButton", "show Dialogs");
			Assert.Contains("ShowDialog : VolumeAndroid", third);
			Assert.Contains("DialogsOff\nDialogs\n", third);
			// The rate dialog opens on this start. The press on sad and release on happy picks
			// neither, a tap on happy leads to Rate2, and its OK calls Rate.
			string fourth = game.Run("wait 3", "press SmileySad", "release SmileyHappy", "show Dialogs", "tap SmileyHappy", "show Dialogs",
				"tap Rate2/OkButton", "show Dialogs");
			Assert.Contains("Dialogs\n  Rate1\n    XButton\n    SmileySad", fourth);
			Assert.Contains("Rate2\n    XButton\n    WouldYouLikeToRateAndroid\n    OkButton", fourth);
			Assert.Contains("[platform] Rate()\nDialogsOff\nDialogs\n", fourth);
			Assert.Equal("1", game.Prefs()["rateDialogShown"]);
			string fifth = game.Run("wait 3", "tap VolumeAndroid/XButton");
			Assert.Contains("ShowDialog : VolumeAndroid", fifth);
			// With rateDialogShown at 1, the next start shows the reminder but not the rate
			// dialog.
			Assert.DoesNotContain("Rate1", fifth);
		}
	}

	[Fact]
	public void TheMiniGamesMenuOpensTheOtherGamesAndWhenThePetIsTiredAPotionLoadsTheGame()
	{
		using (var game = new GameProcess())
		{
			// The other games are listed with download buttons. Taps on LadyDog, Pinocchio and Dog
			// reach the platform's open-game call.
			string first = Started(game, "tap GameConsole", "wait 1", "show List", "tap LadyDog", "tap Panda", "tap Pinocchio", "tap Dog", "tap XButton");
			// The phone has none of them: each offers its download.
			Assert.Contains("  LadyDog\n    Download\n  Panda\n    Download\n  Pinocchio\n    Download\n  Dog\n    Download\n", first);
			Assert.Contains("[platform] OtvoriIgru(LadyDog)\n", first);
			Assert.Contains("[platform] OtvoriIgru(Pinocchio)\n", first);
			Assert.Contains("[platform] OtvoriIgru(Dog)\n", first);

			// An hour away: the pet is tired.
			string prefs = Path.Combine(game.DataFolder, "prefs");
			// The stored exit time is moved back one hour in DateTime.ToBinary form, so the next
			// start counts an hour away. The other prefs lines are written back unchanged.
			string[] lines = File.ReadAllLines(prefs);
			for (int i = 0; i < lines.Length; i++)
				if (lines[i].StartsWith("s OldExitTime=")) lines[i] = "s OldExitTime=" + DateTime.Now.AddHours(-1).ToBinary();
			File.WriteAllLines(prefs, lines);

			// Snake is refused with the tired dialog. After its X, Flappy is tapped, and the
			// dialog's potion button, showing 1 potion, is used.
			string second = game.Run("wait 3", "tap GameConsole", "wait 1", "tap Snake", "show Dialogs", "tap ToTired/XButton",
				"tap Flappy", "tap PotionsButton", "wait 1", "show ControlFlow");
			Assert.Contains("Dialogs\n  ToTired\n    XButton\n    PotionsButton\n      PotionsAmount \"1\"\nDialogsOff", second);
			Assert.Contains("Popio Energy Potion iz Too Tired Dijaloga", second);
			Assert.DoesNotContain("Ulaz Snake", second);
			// The last command, show ControlFlow, finds no active object.
			Assert.EndsWith("no such active object", second.TrimEnd());
			// The one potion was drunk, leaving every count at 0.
			Assert.Equal("0,0,0,0", game.Prefs()["kolicinaNamirnicaPotions"]);
		}
	}

	[Fact]
	public void CareActionsCountTowardAchievementsThatThePlayServicesKeepAndShow()
	{
		using (var game = new GameProcess())
		{
			// A full pet refuses the drink, and a refused drink counts for nothing.
			string full = Started(game, "tap KitchenBut", "wait 1", "drag HranaDrinks1 0 0.5", "wait 1");
			Assert.Contains("NotHungry", full);
			Assert.DoesNotContain("achievement_15", full);

			// A hungry pet at level 2, so that two drinks bring no level-up.
			string prefs = Path.Combine(game.DataFolder, "prefs");
			// These Replace calls edit the raw prefs file, where i marks an int pref. Text that is
			// not found leaves the file as it was.
			File.WriteAllText(prefs, File.ReadAllText(prefs).Replace("i EnergyKitchen=100", "i EnergyKitchen=50")
				.Replace("i experience=0", "i experience=20").Replace("i level=1", "i level=2"));
			// Of three drags, the middle one, to 3 -4, counts for nothing. The two drinks report
			// 5% then 10%, and the achievements screen lists 10%.
			string run = game.Run("wait 3", "tap VolumeAndroid/OkButton", "tap KitchenBut", "wait 1", "drag HranaDrinks1 0 0.5", "wait 1", "drag HranaDrinks1 3 -4", "wait 1",
				"drag HranaDrinks1 0 0.5", "wait 1", "tap LevelBut", "wait 1", "tap AchButton", "wait 1", "key Escape", "wait 1",
				"tap LivingBut", "wait 1", "tap DentistConsole", "wait 2");
			Assert.Contains("[social] achievement achievement_15 5%", run);
			Assert.Contains("[social] achievements: achievement_15 10%", run);
			Assert.Equal(2, Regex.Matches(run, "achievement achievement_15").Count);
			// The dentist console adds its own achievement at 1%.
			Assert.Contains("[social] achievement achievement_34 1%", run);

			string again = game.Run("wait 3", "tap VolumeAndroid/OkButton", "tap KitchenBut", "wait 1", "drag HranaDrinks1 0 0.5", "wait 1");
			// Progress carries over to the next run: a third drink reports 15%.
			Assert.Contains("[social] achievement achievement_15 15%", again);
		}
	}
}

[Collection("engine")]
public class ScreensARuleTests
{
	/// <summary>
	/// GAME_DATA points at a new temporary folder, set once before the class's first test. Guid
	/// format N gives 32 hex digits with no dashes.
	/// </summary>
	static ScreensARuleTests()
	{
		Environment.SetEnvironmentVariable("GAME_DATA", Path.Combine(Path.GetTempPath(), "game-test-engine-" + Guid.NewGuid().ToString("N")));
	}

	// With Arabic chosen, each mini-game's texts are shaped for display, as the main scene's and the reminders' are.
	[Theory]
	[InlineData(typeof(IksOksXML))]
	[InlineData(typeof(XMLJump))]
	[InlineData(typeof(XMLMini))]
	[InlineData(typeof(XMLSpikes))]
	[InlineData(typeof(XMLWatchOut))]
	[InlineData(typeof(xmlParserMajmuni))]
	[InlineData(typeof(xmlParserSmash))]
	[InlineData(typeof(xmlSnake))]
	public void MiniGameTextsInArabicAreShapedForDisplay(Type parser)
	{
		PlayerPrefs.SetString("language", "Arapski");
		GameObject go = null;
		// Scene 91's builder keeps the object inactive while the parser is added and Tekstovi is
		// filled. The component's start-up code therefore runs only at SetActive(true), with the
		// language already set and all 14 text meshes in place.
		Engine.RegisterScene(91, () =>
		{
			go = new GameObject("Texts");
			go.SetActive(false);
			MonoBehaviour script = (MonoBehaviour)go.AddComponent(parser);
			TextMesh[] texts = new TextMesh[14];
			for (int i = 0; i < texts.Length; i++)
				texts[i] = new GameObject("Text" + i, typeof(TextMesh)).GetComponent<TextMesh>();
			parser.GetField("Tekstovi").SetValue(script, texts);
			go.SetActive(true);
		});
		Engine.Boot(91);
		Engine.RunFrame();

		XmlDocument doc = new XmlDocument();
		doc.LoadXml(Resources.Load("Lokalizacija/MiniIgrice/Arapski").ToString());
		// brojkeZaTekstove is private, so it is read by reflection. It must hold no more than 14
		// rows, one for each text mesh.
		int[] rows = (int[])parser.GetField("brojkeZaTekstove", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(go.GetComponent(parser));
		TextMesh[] shown = (TextMesh[])parser.GetField("Tekstovi").GetValue(go.GetComponent(parser));
		for (int i = 0; i < rows.Length; i++)
			Assert.Equal(ArabicFixer.Fix(doc.FirstChild.ChildNodes[rows[i]].InnerText), shown[i].text);
		PlayerPrefs.DeleteKey("language");
	}
}
