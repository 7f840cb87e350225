// Stand-in of the PlayerPrefsX helper script: bools and int/bool arrays kept in PlayerPrefs
// (a bool as int 0/1, an array as a string of comma-separated values under the key).
using System;
using System.Globalization;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool GetBool(string key, bool defaultValue)
	{
		return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetInt(key) != 0 : defaultValue;
	}

	public static void SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}

	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		string[] parts = Parts(key);
		int[] result = new int[Math.Max(defaultSize, parts.Length)];
		for (int i = 0; i < result.Length; i++)
			result[i] = i < parts.Length ? int.Parse(parts[i], CultureInfo.InvariantCulture) : defaultValue;
		return result;
	}

	public static void SetIntArray(string key, int[] values)
	{
		PlayerPrefs.SetString(key, string.Join(",", Array.ConvertAll(values, v => v.ToString(CultureInfo.InvariantCulture))));
	}

	public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize)
	{
		string[] parts = Parts(key);
		bool[] result = new bool[Math.Max(defaultSize, parts.Length)];
		for (int i = 0; i < result.Length; i++)
			result[i] = i < parts.Length ? parts[i] == "1" : defaultValue;
		return result;
	}

	public static void SetBoolArray(string key, bool[] values)
	{
		string[] parts = new string[values.Length];
		for (int i = 0; i < values.Length; i++)
			parts[i] = values[i] ? "1" : "0";
		PlayerPrefs.SetString(key, string.Join(",", parts));
	}

	// The stored values; a stored array shorter than the asked size is filled up with the default.
	static string[] Parts(string key)
	{
		string s = PlayerPrefs.GetString(key, "");
		return s.Length == 0 ? new string[0] : s.Split(',');
	}
}
