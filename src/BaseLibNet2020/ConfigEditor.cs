using DevExpress.XtraTab;

namespace BaseLibNet2020
{
	internal sealed class ConfigEditor
	{
		/// <summary>
		/// Always null.
		/// </summary>
		internal static readonly XtraTabControl activeManager;
	}
}
