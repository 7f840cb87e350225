// Stand-in for Unity's Resources: text assets are read from the Resources folder beside the program;
// art, which is not in the repository, loads as a blank texture.
using System;
using System.IO;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public TextAsset()
		{
			text = "";
		}

		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; private set; }

		public override string ToString()
		{
			return text;
		}
	}

	public class AsyncOperation
	{
	}

	public static class Resources
	{
		static readonly string[] textExtensions = { ".xml", ".txt" };

		// Resources/<path>.xml or .txt under the program's folder gives a TextAsset; anything else a blank Texture2D.
		public static Object Load(string path)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			foreach (string extension in textExtensions)
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + extension);
				if (File.Exists(file))
				{
					TextAsset asset = new TextAsset(File.ReadAllText(file));
					asset.name = name;
					return asset;
				}
			}
			Texture2D texture = new Texture2D();
			texture.name = name;
			return texture;
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation();
		}
	}
}
