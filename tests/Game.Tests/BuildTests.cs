/*
 * Boots a one-off scene, number 90, holding a camera tagged MainCamera and a ConstSet, on emptied
 * PlayerPrefs, then checks the prefs and ConstSet's static fields that booting left behind.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Tests that run the game's classes in this process on the engine stand-in (one at a time).</summary>
[Collection("engine")]
public class BuildTests
{
	static BuildTests()
	{
		// A new GUID per run gives a folder path no earlier run used; only the path is set here,
		// no folder is created.
		string data = Path.Combine(Path.GetTempPath(), "game-test-engine-" + Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable("GAME_DATA", data);
	}

	[Fact]
	public void ConstSetAwakeStoresTheStartingProgressAndSortsTheScreen()
	{
		Engine.RegisterScene(90, () =>
		{
			GameObject camera = new GameObject("Main Camera", typeof(Camera));
			camera.tag = "MainCamera";
			new GameObject("ConstSet", typeof(ConstSet));
		});
		// Emptied first, so the values asserted below can only have been written during Boot.
		PlayerPrefs.DeleteAll();
		Engine.Boot(90);

		Assert.Equal(1000, PlayerPrefs.GetInt("coinsCount"));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(0, PlayerPrefs.GetInt("experience"));
		Assert.Equal(ConstSet.Ratio._9_16, ConstSet.myRatio);
		Assert.Equal(Application.persistentDataPath + "/Tooth", ConstSet.path);
	}
}
