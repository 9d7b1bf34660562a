using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ReferenceProvider
	{
		/// <summary>
		/// The result the button gives its form when pressed.
		/// </summary>
		internal static void UncheckDisk(Button activeManager, DialogResult nameHeader)
		{
			activeManager.DialogResult = nameHeader;
		}
	}
}
