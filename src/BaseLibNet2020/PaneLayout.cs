using System.Drawing;
using DevExpress.Utils;

namespace BaseLibNet2020
{
	internal sealed class PaneLayout
	{
		/// <summary>
		/// The appearance's background colour.
		/// </summary>
		internal static void UncheckDisk(AppearanceObject activeManager, Color nameHeader)
		{
			activeManager.BackColor = nameHeader;
		}
	}
}
