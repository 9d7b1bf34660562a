using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace BaseLibNet2020
{
	internal sealed class ProjectTable
	{
		/// <summary>
		/// The brush of the appearance's text colour, kept by the cache.
		/// </summary>
		internal static Brush UncheckDisk(AppearanceObject activeManager, GraphicsCache nameHeader)
		{
			return activeManager.GetForeBrush(nameHeader);
		}
	}
}
