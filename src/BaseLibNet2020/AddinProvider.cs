using System.Drawing;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class AddinProvider
	{
		/// <summary>
		/// The control's size; an auto-sized control takes its own size again.
		/// </summary>
		internal static void BuildQueue(Control activeManager, Size nameHeader)
		{
			activeManager.Size = nameHeader;
		}
	}
}
