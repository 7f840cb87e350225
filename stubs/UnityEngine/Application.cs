// Stand-in of Unity's Application, SceneManager and Debug on the phone: data folder from env GAME_DATA, scene loads
// through the stand-in's frame loop, OpenURL printed, screenshots as small blank PNG files.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		static string data;

		public static string persistentDataPath
		{
			get
			{
				if (data == null)
				{
					data = Path.GetFullPath(Environment.GetEnvironmentVariable("GAME_DATA") ?? "data");
					Directory.CreateDirectory(data);
				}
				return data;
			}
		}

		public static string dataPath { get { return persistentDataPath; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int loadedLevel { get { return Engine.CurrentScene; } }

		public static void LoadLevel(int index) { Engine.LoadScene(index); }

		public static void Quit() { Engine.QuitRequested = true; }

		public static void OpenURL(string url) { Engine.Print("[url] " + url); }

		// A 1x1 blank PNG, written where the game asks: as on the phone, the name is appended to the data folder
		// (a path already inside the data folder is kept).
		public static void CaptureScreenshot(string filename, int superSize = 0)
		{
			string path = filename.StartsWith(persistentDataPath) ? filename : Path.Join(persistentDataPath, filename);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, Convert.FromBase64String(
				"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg=="));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex { get; internal set; }
	}

	public static class SceneManager
	{
		public static Scene GetActiveScene() { return new Scene { buildIndex = Engine.CurrentScene }; }

		public static void LoadScene(int sceneBuildIndex) { Engine.LoadScene(sceneBuildIndex); }
	}
}
