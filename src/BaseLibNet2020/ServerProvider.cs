using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ServerProvider
	{
		/// <summary>
		/// The form's border, which decides whether it can be resized.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, FormBorderStyle nameHeader)
		{
			activeManager.FormBorderStyle = nameHeader;
		}
	}
}
