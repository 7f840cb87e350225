// Stand-in for the Unity inspector attributes the game puts on fields (Range, Space); they carry their values only.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
	public sealed class RangeAttribute : Attribute
	{
		public readonly float min;
		public readonly float max;

		public RangeAttribute(float min, float max)
		{
			this.min = min;
			this.max = max;
		}
	}

	[AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
	public class SpaceAttribute : Attribute
	{
		public readonly float height;

		public SpaceAttribute(float height)
		{
			this.height = height;
		}
	}
}
