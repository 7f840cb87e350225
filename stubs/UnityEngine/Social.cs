// Stand-in of Unity's Social API backed by the Google Play Games services: the local user signs in
// (answered in the next frame), scores and achievement progress are kept in memory and printed as `[social] ...`.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		sealed class LocalUser : ILocalUser
		{
			public bool authenticated { get; private set; }

			public void Authenticate(Action<bool> callback)
			{
				Engine.Print("[social] sign in");
				Engine.NextFrame(() =>
				{
					authenticated = true;
					Engine.Print("[social] signed in");
					if (callback != null) callback(true);
				});
			}
		}

		static readonly LocalUser user = new LocalUser();
		static readonly SortedDictionary<string, long> scores = new SortedDictionary<string, long>(StringComparer.Ordinal);
		static readonly SortedDictionary<string, double> achievements = new SortedDictionary<string, double>(StringComparer.Ordinal);

		public static ILocalUser localUser { get { return user; } }

		/// <summary>Keeps the best score of each leaderboard.</summary>
		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			bool ok = user.authenticated;
			if (ok)
			{
				long best;
				if (!scores.TryGetValue(board, out best) || score > best) scores[board] = score;
				Engine.Print("[social] score " + score + " to " + board);
			}
			else Engine.Print("[social] score " + score + " to " + board + " not sent: not signed in");
			Answer(callback, ok);
		}

		/// <summary>Progress is a percentage (100 unlocks); the highest reported is kept.</summary>
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			bool ok = user.authenticated;
			if (ok)
			{
				double kept;
				if (!achievements.TryGetValue(achievementID, out kept) || progress > kept) achievements[achievementID] = progress;
				Engine.Print("[social] achievement " + achievementID + " " + Percent(progress));
			}
			else Engine.Print("[social] achievement " + achievementID + " " + Percent(progress) + " not sent: not signed in");
			Answer(callback, ok);
		}

		/// <summary>
		/// Only prints the kept progress, in ordinal key order, unlike Unity, whose call opens the
		/// platform's achievements screen.
		/// </summary>
		public static void ShowAchievementsUI()
		{
			List<string> items = new List<string>();
			foreach (KeyValuePair<string, double> kv in achievements) items.Add(kv.Key + " " + Percent(kv.Value));
			Engine.Print("[social] achievements: " + (items.Count == 0 ? "none" : string.Join(", ", items)));
		}

		/// <summary>
		/// Likewise only prints each board's best kept score, where Unity opens the platform's
		/// leaderboard screen.
		/// </summary>
		public static void ShowLeaderboardUI()
		{
			List<string> items = new List<string>();
			foreach (KeyValuePair<string, long> kv in scores) items.Add(kv.Key + " " + kv.Value);
			Engine.Print("[social] leaderboards: " + (items.Count == 0 ? "none" : string.Join(", ", items)));
		}

		static string Percent(double p) { return p.ToString("0.##", CultureInfo.InvariantCulture) + "%"; }

		static void Answer(Action<bool> callback, bool ok)
		{
			if (callback != null) Engine.NextFrame(() => callback(ok));
		}
	}
}
