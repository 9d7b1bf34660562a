using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class OutlineInvoker
	{
		/// <summary>
		/// Where the form first shows.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, FormStartPosition nameHeader)
		{
			activeManager.StartPosition = nameHeader;
		}
	}
}
