using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ReferenceInvoker
	{
		/// <summary>
		/// Attaches the object to the control.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, object nameHeader)
		{
			activeManager.Tag = nameHeader;
		}
	}
}
