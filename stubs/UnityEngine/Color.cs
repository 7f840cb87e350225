// Stand-in for Unity's Color value type and Gradient (colour keys evaluated by time).
using System;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// Colours as four float channels (alpha 1 when left out) with a clamped lerp; the gradient
	/// keeps a time-sorted copy of its keys and blends the pair around a time.
	/// </summary>
	public struct Color : IEquatable<Color>
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = 1f;
		}

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
		public static Color clear { get { return new Color(0f, 0f, 0f, 0f); } }
		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
		public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
		public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
		public static Color yellow { get { return new Color(1f, 0.92156863f, 0.015686275f, 1f); } }
		public static Color cyan { get { return new Color(0f, 1f, 1f, 1f); } }
		public static Color magenta { get { return new Color(1f, 0f, 1f, 1f); } }

		// t is clamped to [0, 1].
		public static Color Lerp(Color a, Color b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public bool Equals(Color other) { return r.Equals(other.r) && g.Equals(other.g) && b.Equals(other.b) && a.Equals(other.a); }
		public override bool Equals(object other) { return other is Color && Equals((Color)other); }
		public override int GetHashCode() { return HashCode.Combine(r, g, b, a); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	public struct GradientColorKey
	{
		public Color color;
		public float time;

		public GradientColorKey(Color col, float time)
		{
			this.color = col;
			this.time = time;
		}
	}

	// The colour (alpha included) is interpolated between the colour keys; no keys gives white.
	public class Gradient
	{
		GradientColorKey[] keys = new GradientColorKey[0];

		public GradientColorKey[] colorKeys
		{
			get { return (GradientColorKey[])keys.Clone(); }
			set
			{
				keys = value == null ? new GradientColorKey[0] : (GradientColorKey[])value.Clone();
				Array.Sort(keys, (p, q) => p.time.CompareTo(q.time));
			}
		}

		/// <summary>
		/// Alpha comes from the colour keys here; Unity takes it from the gradient's separate alpha
		/// keys, which this stub lacks.
		/// </summary>
		public Color Evaluate(float time)
		{
			if (keys.Length == 0)
				return Color.white;
			if (time <= keys[0].time)
				return keys[0].color;
			for (int i = 1; i < keys.Length; i++)
			{
				if (time <= keys[i].time)
				{
					float span = keys[i].time - keys[i - 1].time;
					float t = span > 0f ? (time - keys[i - 1].time) / span : 1f;
					return Color.Lerp(keys[i - 1].color, keys[i].color, t);
				}
			}
			return keys[keys.Length - 1].color;
		}
	}
}
