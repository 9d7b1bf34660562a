using DevExpress.Utils;
using DevExpress.XtraVerticalGrid.Events;

namespace BaseLibNet2020
{
	internal sealed class BuilderTable
	{
		/// <summary>
		/// The appearance to draw the header cell with.
		/// </summary>
		internal static AppearanceObject UncheckDisk(CustomDrawRowHeaderCellEventArgs activeManager)
		{
			return activeManager.Appearance;
		}
	}
}
