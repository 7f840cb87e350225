// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems): text and
// input fields keep their text; one input field at a time has the focus. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call)
		{
			listeners.Add(call);
		}

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in listeners.ToArray())
				call(arg0);
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Graphic : MonoBehaviour
	{
	}

	public class Text : Graphic
	{
		string value = "";

		public string text
		{
			get { return value; }
			set { this.value = value ?? ""; }
		}
	}

	public class Selectable : MonoBehaviour
	{
		public virtual void Select()
		{
		}
	}

	public class InputField : Selectable
	{
		static InputField focused;
		string value = "";

		public class SubmitEvent : UnityEvent<string>
		{
		}

		public Graphic placeholder;

		// The scene wires what happens when editing ends (the typed-command player ends it).
		public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();

		public string text
		{
			get { return value; }
			set { this.value = value ?? ""; }
		}

		// The input field that has the focus, if it is active and enabled; else null.
		public static InputField Focused
		{
			get { return focused != null && focused.isActiveAndEnabled ? focused : null; }
		}

		public bool isFocused
		{
			get { return ReferenceEquals(Focused, this); }
		}

		// The field takes the focus and its own keyboard: a keyboard opened before is closed.
		public void ActivateInputField()
		{
			focused = this;
			if (TouchScreenKeyboard.Current != null) TouchScreenKeyboard.Current.active = false;
		}

		public override void Select()
		{
			ActivateInputField();
		}

		// Ends editing: the field loses the focus, then onEndEdit gets the text.
		public void DeactivateInputField()
		{
			if (ReferenceEquals(focused, this))
				focused = null;
			onEndEdit.Invoke(value);
		}
	}
}
