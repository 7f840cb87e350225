// Stand-in of Unity's Application, SceneManager and Debug on the phone: data folder from env GAME_DATA, scene loads
// through the stand-in's frame loop, OpenURL printed, screenshots as blank PNG files of the screen's size.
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

		// A blank PNG of the screen's size (times superSize), written where the game asks: as on the phone, the name
		// is appended to the data folder (a path already inside the data folder is kept).
		public static void CaptureScreenshot(string filename, int superSize = 0)
		{
			string path = filename.StartsWith(persistentDataPath) ? filename : Path.Join(persistentDataPath, filename);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			int scale = Math.Max(1, superSize);
			File.WriteAllBytes(path, BigGustave.PngBuilder.Create(Screen.width * scale, Screen.height * scale, false).Save());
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
