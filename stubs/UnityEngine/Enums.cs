// Stand-in for Unity's plain enums and constants (keys, touch phases, force modes, message options, ...).
using System;

namespace UnityEngine
{
	// The keys the game reads, and those a typed command may name.
	public enum KeyCode
	{
		None = 0,
		Return = 13,
		Escape = 27,
		Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended
	}

	public enum ForceMode
	{
		Force = 0,
		Impulse = 1
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public enum FFTWindow
	{
		Hamming = 2
	}

	public enum ScreenOrientation
	{
		Portrait = 1
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum TextureFormat
	{
		ARGB32 = 5
	}

	public enum TouchScreenKeyboardType
	{
		Default = 0
	}

	public enum RuntimePlatform
	{
		Android = 11
	}
}
