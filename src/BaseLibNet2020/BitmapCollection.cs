using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class BitmapCollection
	{
		/// <summary>
		/// A new panel.
		/// </summary>
		internal static Panel UncheckDisk()
		{
			return new Panel();
		}
	}
}
