using System.Drawing;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ProcessProvider
	{
		/// <summary>
		/// The picture shown.
		/// </summary>
		internal static void UncheckDisk(PictureBox activeManager, Image nameHeader)
		{
			activeManager.Image = nameHeader;
		}
	}
}
