// Stand-in of Unity's Time: advanced by the stand-in's frame loop; deltaTime and time follow timeScale.
namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		public static float fixedDeltaTime = Engine.FrameSeconds;
		public static float timeScale = 1f;
		public static int frameCount { get; private set; }

		internal static void Advance(float seconds)
		{
			frameCount++;
			unscaledDeltaTime = seconds;
			unscaledTime += seconds;
			deltaTime = seconds * timeScale;
			time += deltaTime;
		}
	}
}
