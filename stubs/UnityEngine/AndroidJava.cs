// Stand-in of the Android side of the phone: Unity's AndroidJavaClass/AndroidJavaObject and the game's Java activity.
// Each call prints `[platform] method(args)`; where the game waits for an answer, the answer is sent next frame as a message
// (as UnitySendMessage does): UpaljenUnity -> Comunication.UpaliIgru("pali"); ProveriInternet -> ProverioNet("ima");
// ProveraVideoReklama -> ProverioVideoReklame("ima"); ProveriVideoReklame -> KomunikacijaZmija.ProverioReklame("ima");
// PustiVideoReklame -> OdgledaoVideoReklame; ProveriInstaliraneAplikacije -> PodesavamAkoNemaInstalirane for every app;
// CallFollowVK etc. -> the matching "done" callback; SkloniChartboost -> ChartboostOff; Reklame (an ad) sends the app
// to the background and back (OnApplicationPause true, then false); OtvoriLink opens its page (`[url]`). Purchases are
// never answered (unpaid). NotifikacijaStandardna is kept by id, CancelNotifications clears them. Everything else is
// only printed.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		readonly string name;

		internal AndroidJavaObject(string name) { this.name = name; }

		// Only "currentActivity" is asked for; every object handed out is the activity.
		public T GetStatic<T>(string fieldName)
		{
			return (T)(object)new AndroidJavaObject(name + "." + fieldName);
		}

		public void Call(string methodName, params object[] args)
		{
			AndroidActivity.Call(methodName, args);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	static class AndroidActivity
	{
		static readonly string[] apps = { "Facebook", "Twitter", "vkontakte", "youtube", "instagram", "tumblr", "LadyDog", "Panda", "Pinoccio", "Dog" };
		static readonly List<string> calledOrder = new List<string>();
		static readonly Dictionary<string, int> counts = new Dictionary<string, int>();
		static readonly SortedDictionary<int, string> notifications = new SortedDictionary<int, string>();

		public static void Call(string method, object[] args)
		{
			if (args == null) args = new object[0];
			string[] shown = new string[args.Length];
			for (int i = 0; i < args.Length; i++) shown[i] = args[i] == null ? "null" : args[i].ToString();
			Engine.Print("[platform] " + method + "(" + string.Join(", ", shown) + ")");

			if (!counts.ContainsKey(method)) { counts[method] = 0; calledOrder.Add(method); }
			counts[method]++;

			switch (method)
			{
				case "UpaljenUnity": Answer("Comunication", "UpaliIgru", "pali"); break;
				case "ProveriInternet": Answer("Comunication", "ProverioNet", "ima"); break;
				case "ProveraVideoReklama": Answer("Comunication", "ProverioVideoReklame", "ima"); break;
				case "ProveriVideoReklame": Answer("KomunikacijaZmija", "ProverioReklame", "ima"); break;
				case "PustiVideoReklame": Answer("Comunication", "OdgledaoVideoReklame", ""); break;
				case "ProveriInstaliraneAplikacije":
					foreach (string app in apps) Answer("Comunication", "PodesavamAkoNemaInstalirane", app);
					break;
				case "CallFollowVK": Answer("Comunication", "ZapratioVK", ""); break;
				case "CallSubscribeYoutube": Answer("Comunication", "SubscribovaoYT", ""); break;
				case "CallFBLikeCompany": Answer("Comunication", "LajkovaoCompany", ""); break;
				case "CallFBLikePage": Answer("Comunication", "LajkovaoPage", ""); break;
				case "CallShareGame": Answer("Comunication", "ShareovaoGame", ""); break;
				case "CallTweet": Answer("Comunication", "Tvitovao", ""); break;
				case "CallFollowOnTwitter": Answer("Comunication", "ZapratioTW", ""); break;
				case "CallGoogleInvite": Answer("Comunication", "GoogleInviteSuccesfull", ""); break;
				case "SkloniChartboost": Answer("Comunication", "ChartboostOff", ""); break;
				case "Reklame": // the ad takes the screen: the app goes to the background, and back a frame later
					Engine.NextFrame(() =>
					{
						Engine.SendToAll("OnApplicationPause", true);
						Engine.NextFrame(() => Engine.SendToAll("OnApplicationPause", false));
					});
					break;
				case "OtvoriLink": Engine.Print("[url] " + shown[0]); break;
				case "NotifikacijaStandardna":
					int seconds = Convert.ToInt32(args[2]);
					notifications[Convert.ToInt32(args[1])] = "in " + seconds + " s (at "
						+ DateTime.Now.AddSeconds(seconds).ToString("yyyy-MM-dd HH:mm") + "): " + shown[0];
					break;
				case "CancelNotifications": notifications.Clear(); break;
				// BuyFullGame and SpecialOffer: unpaid, Kupljeno is never sent. The rest has no answer.
			}
		}

		static void Answer(string target, string method, string arg)
		{
			Engine.NextFrame(() =>
			{
				GameObject go = GameObject.Find(target);
				if (go != null) go.SendMessage(method, arg);
			});
		}

		internal static string Report()
		{
			StringBuilder sb = new StringBuilder("platform calls:");
			if (calledOrder.Count == 0) sb.Append(" none");
			foreach (string m in calledOrder) sb.Append("\n  " + m + " x" + counts[m]);
			sb.Append("\nnotifications:");
			if (notifications.Count == 0) sb.Append(" none");
			foreach (KeyValuePair<int, string> n in notifications) sb.Append("\n  id " + n.Key + " " + n.Value);
			return sb.ToString();
		}
	}
}
