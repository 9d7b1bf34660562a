using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class RegistryTree
	{
		/// <summary>
		/// Brings the form to the front and gives it the focus.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager)
		{
			activeManager.Activate();
		}
	}
}
