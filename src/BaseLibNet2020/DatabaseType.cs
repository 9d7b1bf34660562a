using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class DatabaseType
	{
		/// <summary>
		/// The form's left edge.
		/// </summary>
		internal static int UncheckDisk(Form activeManager)
		{
			return activeManager.Left;
		}
	}
}
