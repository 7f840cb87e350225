/*
 * Runs the game three times from one data folder. The first start loads the tutorial scene and
 * marks it shown; the later ones load the main scene's living room. Those later starts leave
 * sessionindex at 1, then 2.
 */
using System.Text.RegularExpressions;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstRunAsksForTheTutorialThenLaterRunsOpenTheLivingRoomAndCountSessions()
	{
		using (var game = new GameProcess())
		{
			string first = game.Run("wait 2");
			Assert.Contains("[platform] UpaljenUnity()", first);
			Assert.Contains("Loader: loading scene 11", first);
			Assert.Equal("aaa", game.Prefs()["TutorialShown"]);

			string second = game.Run("wait 3", "show Rooms");
			// "scene 1" also matches "scene 11", so the living room's GameConsole check confirms
			// the main scene.
			Assert.Contains("Loader: loading scene 1", second);
			Assert.Matches(new Regex(@"\n  LivingRoom\n    GameConsole"), second);
			Assert.Equal("1", game.Prefs()["sessionindex"]);

			game.Run("wait 2");
			Assert.Equal("2", game.Prefs()["sessionindex"]);
		}
	}
}
