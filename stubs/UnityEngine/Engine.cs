// The stand-in's runtime in place of the Unity engine: the frame loop (fixed frames of 1/30 s), scene loading by
// builders registered from the game's start, activation callbacks, coroutines, Invoke and deferred Destroy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameSeconds = 1f / 30f;

		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		static readonly HashSet<MonoBehaviour> scriptSet = new HashSet<MonoBehaviour>();
		static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
		static List<Action> nextFrame = new List<Action>();
		static int pendingScene = -1;
		static List<MonoBehaviour> buildList;

		public static int CurrentScene { get; private set; } = -1;
		public static bool Building { get { return buildList != null; } }
		public static bool QuitRequested;
		// What the phone stand-in was asked and holds (the typed command `platform`).
		public static Func<string> PlatformReport = AndroidActivity.Report;

		public static event Action BeforeFrame;
		public static event Action FixedStep;
		public static event Action AfterFrame;
		public static event Action Quitting;

		public static void Print(string line)
		{
			Console.Out.WriteLine(line);
			Console.Out.Flush();
		}

		internal static void Report(Exception e) { Print("Exception: " + e.GetType().Name + ": " + e.Message + " " + (Environment.GetEnvironmentVariable("GAME_TRACE") != null ? e.StackTrace : FirstFrame(e))); }

		static string FirstFrame(Exception e)
		{
			string s = e.StackTrace ?? "";
			int i = s.IndexOf('\n');
			return (i < 0 ? s : s.Substring(0, i)).Trim();
		}

		public static void RegisterScene(int index, Action build) { builders[index] = build; }

		public static List<GameObject> AllGameObjects() { return new List<GameObject>(objects); }

		public static void NextFrame(Action a) { nextFrame.Add(a); }

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void Register(Component c)
		{
			if (c is MonoBehaviour mb && scriptSet.Add(mb)) scripts.Add(mb);
		}

		public static void LoadScene(int index) { pendingScene = index; }

		// Loads a scene now: destroys what does not persist, builds the new one, tells the survivors.
		public static void Boot(int index)
		{
			var survivors = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				if (go.transform.parent != null || go.destroyed) continue;
				if (go.keepOnLoad) survivors.AddRange(go.GetComponentsInChildren<MonoBehaviour>(true));
				else DestroyNow(go);
			}
			CurrentScene = index;
			if (builders.TryGetValue(index, out Action build))
			{
				buildList = new List<MonoBehaviour>();
				try { build(); }
				catch (Exception e) { Report(e); }
				finally
				{
					List<MonoBehaviour> built = buildList;
					buildList = null;
					WakeUp(built);
				}
			}
			else Print("scene " + index + " has no builder");
			foreach (MonoBehaviour mb in survivors)
				if (!mb.destroyed && mb.isActiveAndEnabled) Messages.Call(mb, "OnLevelWasLoaded", index, true);
		}

		// Awake and OnEnable for new scripts on active objects; scripts added while a scene is built wait for its end.
		internal static void WakeUp(List<MonoBehaviour> list)
		{
			if (buildList != null) { buildList.AddRange(list); return; }
			foreach (MonoBehaviour mb in list)
			{
				if (mb.destroyed || mb.awoken || !mb.gameObject.activeInHierarchy) continue;
				mb.awoken = true;
				Messages.Call(mb, "Awake", null, false);
				if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Messages.Call(mb, "OnEnable", null, false);
			}
		}

		internal static void ActivationChanged(GameObject root, bool nowActive)
		{
			if (buildList != null) return;
			var list = new List<MonoBehaviour>();
			Collect(root.transform, list);
			foreach (MonoBehaviour mb in list)
			{
				if (mb.destroyed || mb.gameObject.activeInHierarchy != nowActive) continue;
				if (nowActive)
				{
					if (!mb.awoken) { mb.awoken = true; Messages.Call(mb, "Awake", null, false); }
					if (mb.enabled && mb.gameObject.activeInHierarchy) Messages.Call(mb, "OnEnable", null, false);
				}
				else
				{
					if (mb.enabled && mb.awoken) Messages.Call(mb, "OnDisable", null, false);
					foreach (Coroutine c in mb.coroutines.ToArray()) c.Stop();
				}
			}
		}

		static void Collect(Transform t, List<MonoBehaviour> list)
		{
			foreach (Component c in t.gameObject.components.ToArray())
				if (c is MonoBehaviour mb) list.Add(mb);
			foreach (Transform child in t.children.ToArray()) Collect(child, list);
		}

		internal static void EnabledChanged(MonoBehaviour mb, bool value)
		{
			if (!mb.awoken) { mb.awoken = true; Messages.Call(mb, "Awake", null, false); }
			Messages.Call(mb, value ? "OnEnable" : "OnDisable", null, false);
		}

		internal static void DestroyAt(Object obj, float at) { destroyQueue.Add((obj, at)); }

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				var list = new List<MonoBehaviour>();
				Collect(go.transform, list);
				foreach (MonoBehaviour mb in list) Retire(mb);
				MarkTree(go.transform);
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour mb) Retire(mb);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		static void Retire(MonoBehaviour mb)
		{
			if (mb.destroyed) return;
			if (mb.awoken && mb.isActiveAndEnabled) Messages.Call(mb, "OnDisable", null, false);
			if (mb.awoken) Messages.Call(mb, "OnDestroy", null, false);
			foreach (Coroutine c in mb.coroutines.ToArray()) c.Stop();
			mb.invokes.Clear();
		}

		static void MarkTree(Transform t)
		{
			foreach (Transform child in t.children.ToArray()) MarkTree(child);
			foreach (Component c in t.gameObject.components)
			{
				c.destroyed = true;
				if (c is MonoBehaviour mb) { scriptSet.Remove(mb); scripts.Remove(mb); }
			}
			t.gameObject.destroyed = true;
			objects.Remove(t.gameObject);
		}

		public static void SendToAll(string message, object arg)
		{
			foreach (MonoBehaviour mb in scripts.ToArray())
				if (!mb.destroyed && mb.isActiveAndEnabled) Messages.Call(mb, message, arg, arg != null);
		}

		public static void RunSeconds(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds / FrameSeconds));
			for (int i = 0; i < frames && !QuitRequested; i++) RunFrame();
		}

		public static void RunFrame()
		{
			Time.Advance(FrameSeconds);
			List<Action> actions = nextFrame;
			nextFrame = new List<Action>();
			foreach (Action a in actions) Guard(a);
			BeforeFrame?.Invoke();

			List<MonoBehaviour> live = scripts.FindAll(mb => !mb.destroyed && mb.isActiveAndEnabled);
			foreach (MonoBehaviour mb in live)
				if (!mb.started && mb.isActiveAndEnabled) { mb.started = true; Messages.Call(mb, "Start", null, false); }
			// One FixedUpdate and one fixed step run per 1/30 s frame whenever timeScale is above
			// zero. Unity instead runs as many fixed steps as its fixed timestep fits into the
			// scaled time that has passed, which can be none, one or several per frame.
			if (Time.timeScale > 0)
			{
				Each(live, "FixedUpdate");
				Guard(() => FixedStep?.Invoke());
				Resume(c => c.waitingFor is WaitForFixedUpdate);
			}
			Each(live, "Update");
			Resume(c => c.waitingFor == null || (c.waitingFor is WaitForSeconds && Time.time >= c.resumeAt)
				|| (c.waitingFor is Coroutine w && w.done) || KeepWaiting(c.waitingFor) == false);
			RunInvokes();
			Each(live, "LateUpdate");
			Resume(c => c.waitingFor is WaitForEndOfFrame);
			Guard(Renderer.UpdateVisibility);
			AfterFrame?.Invoke();

			foreach (var d in destroyQueue.ToArray())
				if (d.at <= Time.time) { destroyQueue.Remove(d); DestroyNow(d.obj); }
			if (pendingScene >= 0)
			{
				int index = pendingScene;
				pendingScene = -1;
				Boot(index);
			}
		}

		static void Guard(Action a)
		{
			try { a(); }
			catch (Exception e) { Report(e); }
		}

		static void Each(List<MonoBehaviour> live, string message)
		{
			foreach (MonoBehaviour mb in live)
				if (!mb.destroyed && mb.started && mb.isActiveAndEnabled) Messages.Call(mb, message, null, false);
		}

		static bool? KeepWaiting(object o)
		{
			var p = o?.GetType().GetProperty("keepWaiting");
			return p == null ? (bool?)null : (bool)p.GetValue(o);
		}

		static void Resume(Predicate<Coroutine> ready)
		{
			foreach (MonoBehaviour mb in scripts.ToArray())
				foreach (Coroutine c in mb.coroutines.ToArray())
					if (!c.done && c.lastFrame < Time.frameCount && ready(c)) Step(c);
		}

		// Runs a coroutine to its next yield and records what it waits for.
		internal static void Step(Coroutine c)
		{
			c.lastFrame = Time.frameCount;
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more || c.done) { if (!c.done) c.Stop(); return; }
			object y = c.routine.Current;
			if (y is IEnumerator nested) y = c.owner.StartCoroutine(nested);
			c.waitingFor = y;
			if (y is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
		}

		static void RunInvokes()
		{
			foreach (MonoBehaviour mb in scripts.ToArray())
				foreach (Invocation i in mb.invokes.ToArray())
				{
					if (mb.destroyed || i.at > Time.time || !mb.invokes.Contains(i)) continue;
					if (i.repeat > 0) i.at += i.repeat; else mb.invokes.Remove(i);
					Messages.Call(mb, i.method, null, false);
				}
		}

		// As the app closes: OnApplicationQuit, then every script is disabled, then destroyed, then the prefs are written.
		public static void Quit()
		{
			SendToAll("OnApplicationQuit", null);
			List<MonoBehaviour> all = scripts.FindAll(mb => !mb.destroyed && mb.awoken);
			foreach (MonoBehaviour mb in all)
				if (!mb.destroyed && mb.isActiveAndEnabled) Messages.Call(mb, "OnDisable", null, false);
			foreach (MonoBehaviour mb in all)
				if (!mb.destroyed) Messages.Call(mb, "OnDestroy", null, false);
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.destroyed) MarkTree(go.transform);
			Quitting?.Invoke();
		}
	}
}
