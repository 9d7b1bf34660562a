using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class DatabaseEditor
	{
		/// <summary>
		/// Tells the button whether it is the default one, which it shows.
		/// </summary>
		internal static void UncheckDisk(Button activeManager, bool nameHeader)
		{
			activeManager.NotifyDefault(nameHeader);
		}
	}
}
