// Stand-in for the phone facts Unity reports: screen, device, vibration and the on-screen keyboard.
using System;

namespace UnityEngine
{
	// A portrait phone screen of 1080 x 1920 pixels; the engine stand-in may set another size.
	public static class Screen
	{
		public static int width { get; set; } = 1080;
		public static int height { get; set; } = 1920;
		public static int sleepTimeout { get; set; } = -2;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
	}

	public static class SystemInfo
	{
		public static bool supportsVibration { get { return true; } }
		public static string deviceName { get { return "StandInPhone"; } }
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Engine.Print("[vibrate]");
		}
	}

	// Open gives a keyboard that stays open until the game closes it; the typed-command player
	// types into TouchScreenKeyboard.Current.
	public class TouchScreenKeyboard
	{
		public static bool isSupported { get { return true; } }
		public static bool hideInput { get; set; }

		// The keyboard opened last, or null.
		public static TouchScreenKeyboard Current { get; private set; }

		public string text { get; set; }
		public bool active { get; set; }

		TouchScreenKeyboard(string text)
		{
			this.text = text ?? "";
			active = true;
		}

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert)
		{
			Current = new TouchScreenKeyboard(text);
			return Current;
		}
	}
}
