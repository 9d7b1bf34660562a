using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class IconOptions
	{
		/// <summary>
		/// The window style bits.
		/// </summary>
		internal static int UncheckDisk(CreateParams activeManager)
		{
			return activeManager.Style;
		}
	}
}
