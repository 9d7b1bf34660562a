using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class SymbolToken
	{
		/// <summary>
		/// Whether the control sizes itself to its contents.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, bool nameHeader)
		{
			activeManager.AutoSize = nameHeader;
		}
	}
}
