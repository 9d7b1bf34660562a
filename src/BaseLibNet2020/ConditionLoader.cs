using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ConditionLoader
	{
		/// <summary>
		/// A new picture box.
		/// </summary>
		internal static PictureBox UncheckDisk()
		{
			return new PictureBox();
		}
	}
}
