// Stand-in of the Everyplay gameplay-recording service: recording is supported, and each request
// is printed as an `[everyplay] ...` line.
using UnityEngine;

public static class Everyplay
{
	public static bool IsSupported() { return true; }

	public static bool IsRecordingSupported() { return true; }

	public static void StartRecording() { Engine.Print("[everyplay] StartRecording"); }

	public static void StopRecording() { Engine.Print("[everyplay] StopRecording"); }

	public static void SetMetadata(string key, object value) { Engine.Print("[everyplay] SetMetadata " + key + "=" + value); }

	public static void ShowSharingModal() { Engine.Print("[everyplay] ShowSharingModal"); }
}
