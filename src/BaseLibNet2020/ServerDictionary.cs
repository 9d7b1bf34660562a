using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ServerDictionary
	{
		/// <summary>
		/// Whether the form has a maximize box.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, bool nameHeader)
		{
			activeManager.MaximizeBox = nameHeader;
		}
	}
}
