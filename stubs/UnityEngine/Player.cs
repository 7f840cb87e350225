// Stand-in for the phone's touch screen, keys, sensors and lifecycle: the typed-command player.
// Reads one command a line and plays it into Input, then runs frames until the input is consumed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Player
	{
		// Frames a drag or a swipe takes to move the finger from start to end.
		const int MoveFrames = 8;

		public static void Run(TextReader input)
		{
			Input.Install();
			Physics.Install();
			string line;
			while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				Do(line);
			}
			Engine.Quit();
		}

		static void Do(string line)
		{
			int sp = line.IndexOfAny(new char[] { ' ', '\t' });
			string cmd = sp < 0 ? line : line.Substring(0, sp);
			string rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
			switch (cmd)
			{
				case "tap": Tap(rest); break;
				case "press": Press(rest); break;
				case "release": Release(rest); break;
				case "drag": Drag(rest); break;
				case "swipe": Swipe(rest); break;
				case "key": Key(rest); break;
				case "tilt": Tilt(rest); break;
				case "type": Type(rest); break;
				case "say": Microphone.NextWavFile = rest; break;
				case "wait": Wait(rest); break;
				case "pause": Engine.SendToAll("OnApplicationPause", true); break;
				case "resume": Engine.SendToAll("OnApplicationPause", false); Frame(); break;
				case "show": Show(rest); break;
				case "prefs": Engine.Print(PlayerPrefs.Dump(rest.Length == 0 ? null : rest) ?? ""); break;
				case "platform": Engine.Print(Engine.PlatformReport()); break;
				case "quit": Engine.QuitRequested = true; break;
				default: Engine.Print("unknown command"); break;
			}
		}

		// Runs one frame unless the game asked to quit.
		static void Frame()
		{
			if (!Engine.QuitRequested) Engine.RunFrame();
		}

		// The active object NAME with an enabled collider, or null after saying why not.
		static GameObject Target(string name)
		{
			GameObject go = name.Length == 0 ? null : GameObject.Find(name);
			if (go == null)
			{
				Engine.Print("no such active object");
				return null;
			}
			foreach (Collider c in go.GetComponents<Collider>())
				if (c.enabled) return go;
			foreach (Collider2D c in go.GetComponents<Collider2D>())
				if (c.enabled) return go;
			Engine.Print("not tappable");
			return null;
		}

		// The camera that shows the object (the main camera first) and the object's screen point.
		static Camera CameraFor(GameObject go, out Vector3 screen)
		{
			List<Camera> cams = Camera.All();
			Camera main = Camera.main;
			if (main != null) cams.Insert(0, main);
			foreach (Camera c in cams)
			{
				if (!c.isActiveAndEnabled) continue;
				Vector3 s = c.WorldToScreenPoint(go.transform.position);
				if (s.x >= 0f && s.x <= Screen.width && s.y >= 0f && s.y <= Screen.height)
				{
					screen = s;
					return c;
				}
			}
			screen = main != null ? main.WorldToScreenPoint(go.transform.position) : Centre();
			return main;
		}

		static Vector3 Centre()
		{
			return new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
		}

		static void Tap(string name)
		{
			GameObject go = Target(name);
			if (go == null) return;
			Vector3 s;
			CameraFor(go, out s);
			// A tap on an input field gives it the focus, as the UI's event system does.
			UI.InputField field = go.GetComponent<UI.InputField>();
			if (field != null && field.isActiveAndEnabled) field.ActivateInputField();
			Input.PressedObject = go;
			Input.Press(s);
			Frame();
			Input.Release();
			Frame();
			Input.PressedObject = null;
			Frame();
		}

		// The finger stays on the object (its first hit) until release.
		static void Press(string name)
		{
			GameObject go = Target(name);
			if (go == null) return;
			Vector3 s;
			CameraFor(go, out s);
			Input.PressedObject = go;
			Input.Press(s);
			Frame();
		}

		static void Release(string name)
		{
			GameObject go = Target(name);
			if (go == null) return;
			Vector3 s;
			CameraFor(go, out s);
			Input.PressedObject = go;
			Input.MoveTo(s);
			Input.Release();
			Frame();
			Input.PressedObject = null;
			Frame();
		}

		// drag NAME X Y [SECONDS]: press on NAME, move the finger to the world point (X, Y), keep it there
		// SECONDS (default none), release there.
		static void Drag(string rest)
		{
			string[] w = rest.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			float x, y, hold = 0f;
			int n = w.Length >= 4 && Number(w[w.Length - 3], out x) && Number(w[w.Length - 1], out hold) ? w.Length - 1 : w.Length;
			if (n < 3 || !Number(w[n - 2], out x) || !Number(w[n - 1], out y))
			{
				Engine.Print("usage: drag NAME X Y [SECONDS]");
				return;
			}
			string name = string.Join(" ", w, 0, n - 2);
			GameObject go = Target(name);
			if (go == null) return;
			Vector3 start;
			Camera cam = CameraFor(go, out start);
			Vector3 end = cam != null ? cam.WorldToScreenPoint(new Vector3(x, y, go.transform.position.z)) : start;
			Input.PressedObject = go;
			Input.Press(start);
			Frame();
			Input.PressedObject = null;
			Move(start, end, hold);
		}

		// swipe DX DY: from the screen centre, DX and DY pixels.
		static void Swipe(string rest)
		{
			string[] w = rest.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			float dx, dy;
			if (w.Length != 2 || !Number(w[0], out dx) || !Number(w[1], out dy))
			{
				Engine.Print("usage: swipe DX DY");
				return;
			}
			Vector3 start = Centre();
			Input.Press(start);
			Frame();
			Move(start, start + new Vector3(dx, dy, 0f));
		}

		// Moves the held finger over several frames, keeps it still `hold` seconds, then releases it and runs
		// one more frame.
		static void Move(Vector3 start, Vector3 end, float hold = 0f)
		{
			for (int i = 1; i <= MoveFrames; i++)
			{
				Input.MoveTo(Vector3.Lerp(start, end, (float)i / MoveFrames));
				Frame();
			}
			if (hold > 0f) Engine.RunSeconds(hold);
			Input.Release();
			Frame();
			Frame();
		}

		static void Key(string name)
		{
			KeyCode key;
			if (name.Length == 0 || char.IsDigit(name[0]) || !Enum.TryParse(name, true, out key))
			{
				Engine.Print("unknown key");
				return;
			}
			Input.PressKey(key);
			Frame();
			Input.ReleaseKey(key);
			Frame();
		}

		static void Tilt(string rest)
		{
			float x;
			if (!Number(rest, out x))
			{
				Engine.Print("usage: tilt X");
				return;
			}
			Input.Tilt(x);
			Frame();
		}

		// The open keyboard's text, else the focused input field's (which then ends its edit).
		static void Type(string text)
		{
			TouchScreenKeyboard keyboard = TouchScreenKeyboard.Current;
			UI.InputField field = UI.InputField.Focused;
			if (keyboard != null && keyboard.active)
				keyboard.text = text;
			else if (field != null)
			{
				field.text = text;
				field.DeactivateInputField();
			}
			else
			{
				Engine.Print("no keyboard or focused input field");
				return;
			}
			Frame();
		}

		static void Wait(string rest)
		{
			float s;
			if (!Number(rest, out s))
			{
				Engine.Print("usage: wait SECONDS");
				return;
			}
			Engine.RunSeconds(s);
		}

		// One line an active object, indented by depth, with the text of its TextMesh.
		static void Show(string name)
		{
			StringBuilder sb = new StringBuilder();
			if (name.Length > 0)
			{
				GameObject go = GameObject.Find(name);
				if (go == null)
				{
					Engine.Print("no such active object");
					return;
				}
				ShowTree(go.transform, 0, sb);
			}
			else
			{
				foreach (GameObject go in Engine.AllGameObjects())
					if (go.transform.parent == null && go.activeSelf) ShowTree(go.transform, 0, sb);
			}
			Engine.Print(sb.ToString().TrimEnd('\n'));
		}

		static void ShowTree(Transform t, int depth, StringBuilder sb)
		{
			sb.Append(' ', depth * 2).Append(t.gameObject.name);
			TextMesh tm = t.GetComponent<TextMesh>();
			if (tm != null)
				sb.Append(" \"").Append((tm.text ?? "").Replace("\r", "").Replace("\n", "\\n")).Append('"');
			sb.Append('\n');
			for (int i = 0; i < t.childCount; i++)
			{
				Transform c = t.GetChild(i);
				if (c.gameObject.activeSelf) ShowTree(c, depth + 1, sb);
			}
		}

		static bool Number(string s, out float value)
		{
			return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		}
	}
}
