using System.Drawing;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class OptionsSet
	{
		/// <summary>
		/// The control's font.
		/// </summary>
		internal static Font UncheckDisk(Control activeManager)
		{
			return activeManager.Font;
		}
	}
}
