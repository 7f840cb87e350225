// Stand-in of Unity's UnityEngine.Object: names, null after Destroy, Instantiate as a deep copy, DontDestroyOnLoad.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";
		static int nextId = 1;
		readonly int id = nextId++;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public int GetInstanceID() { return id; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object other)
		{
			if (other == null) return IsNull(this);
			return other is Object o && this == o;
		}

		public override int GetHashCode() { return id; }

		/// <summary>
		/// Unity puts the full type name in the brackets, as in "Cube (UnityEngine.GameObject)";
		/// GetType().Name gives only the short name here, so this prints "Cube (GameObject)".
		/// </summary>
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj)) return;
			Engine.DestroyAt(obj, Time.time + t);
		}

		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) Engine.DestroyNow(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// This marks the root of the object's hierarchy even when a child or its component is
			// passed in. Unity only honours a root GameObject and logs a warning for a child.
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }

		public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, parent); }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			T copy = (T)Clone(original, null);
			Transform t = copy as Transform ?? (copy as Component)?.transform ?? (copy as GameObject)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
			return copy;
		}

		public static Object Instantiate(Object original) { return Clone(original, null); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Instantiate<Object>(original, position, rotation); }

		// Copies the object, its children and components with their field values; references inside
		// the copied tree point at the copies. Awake/OnEnable run once the whole copy exists.
		static Object Clone(Object original, Transform parent)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				// A null original reaches MemberwiseClone and throws NullReferenceException.
				// Unity's Instantiate throws ArgumentException for a null original.
				Object plain = (Object)original.MemberwiseClone();
				plain.destroyed = false;
				return plain;
			}
			var map = new Dictionary<Object, Object>();
			List<MonoBehaviour> created = new List<MonoBehaviour>();
			GameObject copy = CopyTree(source, map, created);
			foreach (Object o in map.Values)
				if (o is Component c && !(c is Transform)) Remap(c, map);
			if (parent != null) copy.transform.SetParent(parent, false);
			else { copy.transform.position = source.transform.position; copy.transform.rotation = source.transform.rotation; }
			Engine.WakeUp(created);
			if (original is GameObject) return copy;
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map, List<MonoBehaviour> created)
		{
			GameObject copy = new GameObject(map.Count == 0 ? source.name + "(Clone)" : source.name);
			copy.activeSelfField = source.activeSelfField;
			copy.tag = source.tag;
			copy.layer = source.layer;
			map[source] = copy;
			Transform st = source.transform, ct = copy.transform;
			ct.localPosition = st.localPosition; ct.localRotation = st.localRotation; ct.localScale = st.localScale;
			map[st] = ct;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component cc = (Component)c.MemberwiseClone();
				cc.destroyed = false;
				cc.ResetState();
				cc.go = copy;
				copy.components.Add(cc);
				map[c] = cc;
				Engine.Register(cc);
				if (cc is MonoBehaviour mb) created.Add(mb);
			}
			foreach (Transform child in st.children.ToArray())
			{
				GameObject cc = CopyTree(child.gameObject, map, created);
				cc.transform.SetParent(ct, false);
			}
			return copy;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(c);
					if (v is Object o && map.TryGetValue(o, out Object m)) f.SetValue(c, m);
					else if (v is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
					{
						Array na = (Array)a.Clone();
						for (int i = 0; i < na.Length; i++)
							if (na.GetValue(i) is Object e && map.TryGetValue(e, out Object me)) na.SetValue(me, i);
						f.SetValue(c, na);
					}
				}
			}
		}
	}
}
