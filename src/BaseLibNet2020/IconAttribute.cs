using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class IconAttribute
	{
		/// <summary>
		/// The control's height.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, int nameHeader)
		{
			activeManager.Height = nameHeader;
		}
		/// <summary>
		/// The control's height.
		/// </summary>
		internal static void BuildQueue(Control activeManager, int nameHeader)
		{
			activeManager.Height = nameHeader;
		}
	}
}
