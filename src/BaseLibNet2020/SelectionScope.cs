using System;

namespace BaseLibNet2020
{
	internal sealed class SelectionScope
	{
		/// <summary>
		/// Combines two delegates; a null on either side gives the other.
		/// </summary>
		internal static Delegate UncheckDisk(Delegate activeManager, Delegate nameHeader)
		{
			return Delegate.Combine(activeManager, nameHeader);
		}
	}
}
