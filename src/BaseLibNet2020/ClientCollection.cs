using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ClientCollection
	{
		/// <summary>
		/// Sets the cursor shown now, until the next mouse move resets it.
		/// </summary>
		internal static void UncheckDisk(Cursor activeManager)
		{
			Cursor.Current = activeManager;
		}
	}
}
