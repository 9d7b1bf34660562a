using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class BuilderInvoker
	{
		/// <summary>
		/// Whether the form has a minimize box.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, bool nameHeader)
		{
			activeManager.MinimizeBox = nameHeader;
		}
	}
}
