using System.Drawing;
using DevExpress.Utils;

namespace BaseLibNet2020
{
	internal sealed class TemplateManager
	{
		/// <summary>
		/// A new format of the appearance's text alignment; the caller disposes it.
		/// </summary>
		internal static StringFormat UncheckDisk(AppearanceObject activeManager)
		{
			return activeManager.GetStringFormat();
		}
	}
}
