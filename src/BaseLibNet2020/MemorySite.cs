using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class MemorySite
	{
		/// <summary>
		/// The object attached to the control; null when none.
		/// </summary>
		internal static object UncheckDisk(Control activeManager)
		{
			return activeManager.Tag;
		}
	}
}
