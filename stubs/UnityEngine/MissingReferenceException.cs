// Stand-in for Unity's MissingReferenceException (use of an object that was destroyed).
using System;

namespace UnityEngine
{
	public class MissingReferenceException : Exception
	{
		public MissingReferenceException()
		{
		}

		public MissingReferenceException(string message) : base(message)
		{
		}
	}
}
