using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ActivityProvider
	{
		/// <summary>
		/// The message's id.
		/// </summary>
		internal static int UncheckDisk(ref Message activeManager)
		{
			return activeManager.Msg;
		}
	}
}
