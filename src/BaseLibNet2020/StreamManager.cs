using System;

namespace BaseLibNet2020
{
	internal sealed class StreamManager
	{
		/// <summary>
		/// Removes the last occurrence of the second delegate's list from the first; null when nothing is left.
		/// </summary>
		internal static Delegate UncheckDisk(Delegate activeManager, Delegate nameHeader)
		{
			return Delegate.Remove(activeManager, nameHeader);
		}
	}
}
