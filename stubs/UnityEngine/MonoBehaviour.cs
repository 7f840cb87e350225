// Stand-in of Unity's MonoBehaviour: messages found by reflection, coroutines, Invoke; and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Keeps each behaviour's coroutines and pending Invoke calls in its own lists and hands them
	/// to Engine: Begin passes a new coroutine to Engine.Step right away, and InvokeRepeating
	/// enrols the behaviour with Engine.Register. Messages finds a method by name, searching up the
	/// base types and caching the result per type, name and argument flag, and Call starts a
	/// coroutine when that method returns IEnumerator.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Coroutine> coroutines = new List<Coroutine>();
		internal List<Invocation> invokes = new List<Invocation>();

		internal override void ResetState()
		{
			awoken = started = false;
			coroutines = new List<Coroutine>();
			invokes = new List<Invocation>();
		}

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine) { return Begin(routine, null); }

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Messages.Find(GetType(), methodName, value != null);
			if (m == null) { Debug.Log("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			object[] args = m.GetParameters().Length == 1 ? new[] { value } : null;
			return Begin((IEnumerator)m.Invoke(this, args), methodName);
		}

		Coroutine Begin(IEnumerator routine, string methodName)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = this, routine = routine, methodName = methodName };
			coroutines.Add(c);
			Engine.Step(c);
			return c;
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (c.methodName == methodName) c.Stop();
		}

		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (c.routine == routine) c.Stop();
		}

		public void StopCoroutine(Coroutine routine) { if (routine != null) routine.Stop(); }

		public void StopAllCoroutines() { foreach (Coroutine c in coroutines.ToArray()) c.Stop(); }

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1f); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new Invocation { method = methodName, at = Time.time + time, repeat = repeatRate });
			Engine.Register(this);
		}

		public void CancelInvoke() { invokes.Clear(); }
		public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.method == methodName); }
		public bool IsInvoking(string methodName) { return invokes.Exists(i => i.method == methodName); }
	}

	internal class Invocation
	{
		public string method;
		public float at, repeat;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForFixedUpdate : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal object waitingFor;
		internal float resumeAt;
		internal int lastFrame = -1;
		internal bool done;

		internal void Stop() { done = true; owner.coroutines.Remove(this); }
	}

	// Finds and calls message methods by name, private ones included, as Unity does.
	internal static class Messages
	{
		static readonly Dictionary<(Type, string, bool), MethodInfo> cache = new Dictionary<(Type, string, bool), MethodInfo>();

		internal static MethodInfo Find(Type type, string name, bool withArg)
		{
			var key = (type, name, withArg);
			if (cache.TryGetValue(key, out MethodInfo found)) return found;
			MethodInfo best = null;
			for (Type t = type; t != null && best == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name) continue;
					int n = m.GetParameters().Length;
					if (n == (withArg ? 1 : 0)) { best = m; break; }
					if (n <= 1 && best == null) best = m;
				}
			cache[key] = best;
			return best;
		}

		internal static bool Call(MonoBehaviour target, string name, object arg, bool withArg)
		{
			MethodInfo m = Find(target.GetType(), name, withArg && arg != null);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
			try
			{
				object r = m.Invoke(target, args);
				if (r is IEnumerator e && m.ReturnType == typeof(IEnumerator)) target.StartCoroutine(e);
			}
			catch (TargetInvocationException ex) { Engine.Report(ex.InnerException); }
			return true;
		}
	}
}
