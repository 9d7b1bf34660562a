using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class GroupCollection
	{
		/// <summary>
		/// The button that Enter presses; null for none.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, IButtonControl nameHeader)
		{
			activeManager.AcceptButton = nameHeader;
		}
	}
}
