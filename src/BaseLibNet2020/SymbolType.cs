using System.Drawing;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class SymbolType
	{
		/// <summary>
		/// Resizes the form.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, Size nameHeader)
		{
			activeManager.Size = nameHeader;
		}
	}
}
