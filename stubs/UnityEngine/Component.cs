// Stand-in of Unity's Component and Behaviour: the parts attached to a GameObject.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go == null ? null : go.transform; } }
		public override string name { get { return go == null ? "" : go.name; } set { if (go != null) go.name = value; } }
		/// <summary>
		/// Any string can be set and compared here, since the GameObject's tag is a plain field,
		/// whereas Unity throws when a script sets a tag that is not defined in the project.
		/// </summary>
		public string tag { get { return go.tag; } set { go.tag = value; } }

		// Per-instance engine state that a copy made by Instantiate must not share.
		internal virtual void ResetState() { }

		public bool CompareTag(string other) { return go.CompareTag(other); }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string methodName) { go.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
		public void SendMessage(string methodName, SendMessageOptions options) { go.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { go.SendMessage(methodName, value, options); }
		public void BroadcastMessage(string methodName, object value = null) { go.BroadcastMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		bool enabledField = true;

		public bool enabled
		{
			get { return enabledField; }
			set
			{
				if (value == enabledField) return;
				enabledField = value;
				if (this is MonoBehaviour mb && go != null && go.activeInHierarchy && !Engine.Building)
					Engine.EnabledChanged(mb, value);
			}
		}

		public bool isActiveAndEnabled { get { return enabledField && go != null && go.activeInHierarchy; } }
	}
}
