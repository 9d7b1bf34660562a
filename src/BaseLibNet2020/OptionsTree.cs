using System.Drawing;
using DevExpress.Utils;

namespace BaseLibNet2020
{
	internal sealed class OptionsTree
	{
		/// <summary>
		/// The appearance's font.
		/// </summary>
		internal static Font UncheckDisk(AppearanceObject activeManager)
		{
			return activeManager.Font;
		}
	}
}
