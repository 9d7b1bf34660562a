using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class PackageType
	{
		/// <summary>
		/// The form's window state.
		/// </summary>
		internal static FormWindowState UncheckDisk(System.Windows.Forms.Form activeManager)
		{
			return activeManager.WindowState;
		}
	}
}
