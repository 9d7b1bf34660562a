using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class Builder
	{
		/// <summary>
		/// Always null.
		/// </summary>
		internal static readonly PanelControl activeManager;
	}
}
