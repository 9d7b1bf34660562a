using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class DatabaseType
	{
		/// <summary>
		/// The control's left edge, in its parent's coordinates.
		/// </summary>
		internal static int UncheckDisk(Control activeManager)
		{
			return activeManager.Left;
		}
	}
}
