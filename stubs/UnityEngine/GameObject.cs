// Stand-in of Unity's GameObject: activation with OnEnable/OnDisable, components, tags, Find, SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfField = true;
		internal bool keepOnLoad;
		readonly Transform t;

		/// <summary>
		/// A plain field that takes any string, unlike Unity, where setting a tag that is not
		/// defined in the project throws.
		/// </summary>
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			t = new Transform();
			t.go = this;
			components.Add(t);
			Engine.Register(this);
		}

		public GameObject(string name, params Type[] types) : this(name)
		{
			foreach (Type type in types) AddComponent(type);
		}

		public Transform transform { get { return t; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfField; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform p = t; p != null; p = p.parent)
					if (!p.gameObject.activeSelfField || p.gameObject.destroyed) return false;
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (value == activeSelfField) return;
			bool was = activeInHierarchy;
			activeSelfField = value;
			if (was != activeInHierarchy) Engine.ActivationChanged(this, !was);
		}

		public bool CompareTag(string other) { return tag == other; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			Engine.Register(c);
			if (c is MonoBehaviour mb) Engine.WakeUp(new List<MonoBehaviour> { mb });
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			var list = new List<T>();
			foreach (Component c in components)
				if (c is T x && !c.destroyed) list.Add(x);
			return list.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>(false);
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			Collect(t, includeInactive, list);
			return list.ToArray();
		}

		static void Collect<T>(Transform tr, bool includeInactive, List<T> list)
		{
			if (!includeInactive && !tr.gameObject.activeInHierarchy) return;
			list.AddRange(tr.gameObject.GetComponents<T>());
			foreach (Transform child in tr.children.ToArray()) Collect(child, includeInactive, list);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (Component c in components.ToArray())
					if (c is MonoBehaviour mb && !mb.destroyed && Messages.Call(mb, methodName, value, true)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// The options argument is ignored, so a broadcast that reaches no receiver is never
		/// reported. With RequireReceiver, Unity logs an error in that case.
		/// </summary>
		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			foreach (MonoBehaviour mb in GetComponentsInChildren<MonoBehaviour>())
				Messages.Call(mb, methodName, value, true);
		}

		public static GameObject Find(string name)
		{
			if (name == null) return null;
			string[] path = name.TrimStart('/').Split('/');
			bool rooted = name.StartsWith("/");
			foreach (GameObject go in Engine.AllGameObjects())
			{
				if (go.name != path[path.Length - 1] || !go.activeInHierarchy) continue;
				Transform p = go.transform;
				bool ok = true;
				for (int i = path.Length - 2; i >= 0 && ok; i--)
				{
					p = p.parent;
					ok = p != null && p.name == path[i];
				}
				if (ok && (!rooted || p.parent == null)) return go;
			}
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// FindGameObjectsWithTag below likewise gives an empty array where Unity throws.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.AllGameObjects())
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var list = new List<GameObject>();
			foreach (GameObject go in Engine.AllGameObjects())
				if (go.tag == tag && go.activeInHierarchy) list.Add(go);
			return list.ToArray();
		}
	}
}
