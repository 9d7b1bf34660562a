using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class DiskSerializer
	{
		/// <summary>
		/// A new panel.
		/// </summary>
		internal static PanelControl UncheckDisk()
		{
			return new PanelControl();
		}
	}
}
