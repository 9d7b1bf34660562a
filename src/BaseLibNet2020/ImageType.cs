using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ImageType
	{
		/// <summary>
		/// Sets the extended window style bits.
		/// </summary>
		internal static void UncheckDisk(CreateParams activeManager, int nameHeader)
		{
			activeManager.ExStyle = nameHeader;
		}
	}
}
