// Stand-in of Unity's Application, SceneManager and Debug on the phone: data folder from env GAME_DATA, scene loads
// through the stand-in's frame loop, OpenURL printed, screenshots as blank PNG files of the screen's size.
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using System.Text;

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
			int scale = Math.Max(1, superSize), width = Screen.width * scale, height = Screen.height * scale;
			MemoryStream rows = new MemoryStream();
			using (ZLibStream zlib = new ZLibStream(rows, CompressionLevel.Fastest, true))
				for (int y = 0; y < height; y++) zlib.Write(new byte[width + 1]); // each row: filter 0, then black pixels
			byte[] header = new byte[13];
			BinaryPrimitives.WriteInt32BigEndian(header, width);
			BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
			header[8] = 8; // 8-bit greyscale
			using (FileStream png = File.Create(path))
			{
				png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
				Chunk(png, "IHDR", header);
				Chunk(png, "IDAT", rows.ToArray());
				Chunk(png, "IEND", new byte[0]);
			}
		}

		static void Chunk(Stream png, string type, byte[] data)
		{
			byte[] typed = [.. Encoding.ASCII.GetBytes(type), .. data], number = new byte[4];
			uint crc = 0xFFFFFFFF;
			foreach (byte b in typed)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
			png.Write(number);
			png.Write(typed);
			BinaryPrimitives.WriteUInt32BigEndian(number, ~crc);
			png.Write(number);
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
