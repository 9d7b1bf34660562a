using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class StubLoader
	{
		/// <summary>
		/// Whether the label ends a text that does not fit with an ellipsis.
		/// </summary>
		internal static void UncheckDisk(Label activeManager, bool nameHeader)
		{
			activeManager.AutoEllipsis = nameHeader;
		}
	}
}
