using System;

namespace BaseLibNet2020
{
	internal sealed class ResourceScope
	{
		/// <summary>
		/// Raises the event; a null delegate throws.
		/// </summary>
		internal static void UncheckDisk(EventHandler activeManager, object nameHeader, EventArgs messageToken)
		{
			activeManager(nameHeader, messageToken);
		}
	}
}
