using System;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class DomainStack
	{
		/// <summary>
		/// Adds the handler to the application's Idle event, raised each time the message loop empties; it stays hooked until removed.
		/// </summary>
		internal static void UncheckDisk(EventHandler activeManager)
		{
			Application.Idle += activeManager;
		}
	}
}
