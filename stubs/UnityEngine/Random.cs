// Stand-in for Unity's Random: one generator, seeded from env GAME_SEED when set, else from the clock.
using System;

namespace UnityEngine
{
	public static class Random
	{
		static System.Random rng = new System.Random(StartSeed());

		static int StartSeed()
		{
			int seed;
			string s = Environment.GetEnvironmentVariable("GAME_SEED");
			if (s != null && int.TryParse(s.Trim(), out seed))
				return seed;
			return Environment.TickCount ^ (int)DateTime.Now.Ticks;
		}

		public static void InitState(int seed)
		{
			rng = new System.Random(seed);
		}

		// An int in [min, max); min when max <= min.
		public static int Range(int min, int max)
		{
			if (max <= min)
				return min;
			return rng.Next(min, max);
		}

		// A float in [min, max].
		public static float Range(float min, float max)
		{
			return min + (max - min) * value;
		}

		// A float in [0, 1].
		public static float value
		{
			get { return (float)(rng.Next(0, 16777217) / 16777216.0); }
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				while (true)
				{
					Vector3 v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
					if (v.sqrMagnitude <= 1f)
						return v;
				}
			}
		}
	}
}
