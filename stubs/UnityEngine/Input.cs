// Stand-in for Unity's Input and Touch: one pointer (mouse and one-finger touch), keys and tilt,
// all set by the typed-command player; one-frame flags are cleared after each frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		static bool installed;
		static bool held, down, up, moved;
		static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		// The object the typed command put the finger on: raycasts return it first while it is set.
		internal static GameObject PressedObject;

		public static Vector3 mousePosition { get; private set; }
		public static Vector3 acceleration { get; private set; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }

		public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }

		// The finger is down from the press frame to the release frame, both included.
		public static int touchCount { get { return held || up ? 1 : 0; } }

		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= touchCount)
				throw new ArgumentException("Index out of bounds.");
			return CurrentTouch();
		}

		public static Touch[] touches
		{
			get { return touchCount == 0 ? new Touch[0] : new Touch[] { CurrentTouch() }; }
		}

		static Touch CurrentTouch()
		{
			Touch t = new Touch();
			t.position = mousePosition;
			if (down) t.phase = TouchPhase.Began;
			else if (up) t.phase = TouchPhase.Ended;
			else if (moved) t.phase = TouchPhase.Moved;
			else t.phase = TouchPhase.Stationary;
			return t;
		}

		// Called once at start-up: clears the one-frame flags after each frame.
		public static void Install()
		{
			if (installed) return;
			installed = true;
			Engine.AfterFrame += EndFrame;
		}

		static void EndFrame()
		{
			down = false;
			up = false;
			moved = false;
			keysDown.Clear();
			keysUp.Clear();
		}

		// Setters used by the player before it runs a frame.
		internal static void Press(Vector3 screen)
		{
			mousePosition = new Vector3(screen.x, screen.y, 0f);
			held = true;
			down = true;
		}

		internal static void MoveTo(Vector3 screen)
		{
			mousePosition = new Vector3(screen.x, screen.y, 0f);
			moved = true;
		}

		internal static void Release()
		{
			held = false;
			up = true;
		}

		internal static void PressKey(KeyCode key)
		{
			keysHeld.Add(key);
			keysDown.Add(key);
		}

		internal static void ReleaseKey(KeyCode key)
		{
			keysHeld.Remove(key);
			keysUp.Add(key);
		}

		internal static void Tilt(float x)
		{
			acceleration = new Vector3(x, acceleration.y, acceleration.z);
		}
	}
}
