// Stand-in of Unity's PlayerPrefs: typed key/value storage kept in the file `prefs` under
// Application.persistentDataPath, one `T key=value` line a key (T: i int, f float, s string), sorted by key.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		struct Entry
		{
			public char Type;	// 'i', 'f' or 's'
			public string Value;	// int and float in invariant culture, string as is
		}

		static SortedDictionary<string, Entry> entries;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "prefs"); } }

		static SortedDictionary<string, Entry> Entries
		{
			get
			{
				if (entries == null)
				{
					entries = new SortedDictionary<string, Entry>(StringComparer.Ordinal);
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath))
							ReadLine(line);
					Engine.Quitting += Save;
				}
				return entries;
			}
		}

		public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, 's', value ?? ""); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string v = Get(key, 'i');
			return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue)
		{
			string v = Get(key, 'f');
			return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue)
		{
			return Get(key, 's') ?? defaultValue;
		}

		public static bool HasKey(string key) { return Entries.ContainsKey(key); }
		public static void DeleteKey(string key) { Entries.Remove(key); }
		public static void DeleteAll() { Entries.Clear(); }

		public static void Save()
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, Entry> kv in Entries)
				sb.Append(kv.Value.Type).Append(' ').Append(Escape(kv.Key, true)).Append('=').Append(Escape(kv.Value.Value, false)).Append('\n');
			File.WriteAllText(FilePath, sb.ToString());
		}

		/// <summary>The answer of the typed command `prefs [KEY]`: `key = value` lines, or `KEY not set`.</summary>
		public static string Dump(string keyOrNull)
		{
			Entry e;
			if (keyOrNull != null)
				return Entries.TryGetValue(keyOrNull, out e) ? keyOrNull + " = " + Escape(e.Value, false) : keyOrNull + " not set";
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, Entry> kv in Entries)
				lines.Add(kv.Key + " = " + Escape(kv.Value.Value, false));
			return string.Join("\n", lines);
		}

		static void Set(string key, char type, string value)
		{
			Entry e;
			e.Type = type;
			e.Value = value;
			Entries[key] = e;
		}

		// A key stored with another type reads as missing, as in Unity.
		static string Get(string key, char type)
		{
			Entry e;
			return Entries.TryGetValue(key, out e) && e.Type == type ? e.Value : null;
		}

		// Backslash, newline and carriage return are escaped; in keys also '='.
		static string Escape(string s, bool isKey)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in s)
			{
				if (c == '\\') sb.Append("\\\\");
				else if (c == '\n') sb.Append("\\n");
				else if (c == '\r') sb.Append("\\r");
				else if (c == '=' && isKey) sb.Append("\\=");
				else sb.Append(c);
			}
			return sb.ToString();
		}

		static void ReadLine(string line)
		{
			if (line.Length < 2 || line[1] != ' ') return;
			StringBuilder key = new StringBuilder(), value = new StringBuilder();
			StringBuilder cur = key;
			for (int i = 2; i < line.Length; i++)
			{
				char c = line[i];
				if (c == '\\' && i + 1 < line.Length)
				{
					char n = line[++i];
					cur.Append(n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				}
				else if (c == '=' && cur == key) cur = value;
				else cur.Append(c);
			}
			Set(key.ToString(), line[0], value.ToString());
		}
	}
}
