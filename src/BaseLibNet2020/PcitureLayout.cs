using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class PcitureLayout
	{
		/// <summary>
		/// A new label.
		/// </summary>
		internal static Label UncheckDisk()
		{
			return new Label();
		}
	}
}
