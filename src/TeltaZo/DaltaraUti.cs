using System.Collections.Generic;

namespace TeltaZo
{
	public static partial class DaltaraUti
	{
		/// <summary>
		/// The top of the stack, or the default (null) when the stack is null or empty.
		/// </summary>
		public static T PeekSecure<T>(Stack<T> stack)
		{
			return stack != null && stack.Count > 0 ? stack.Peek() : default(T);
		}
	}
}
