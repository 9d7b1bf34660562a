using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class ConfigInfo
	{
		/// <summary>
		/// The editor's mask settings.
		/// </summary>
		internal static MaskProperties UncheckDisk(RepositoryItemTextEdit activeManager)
		{
			return activeManager.Mask;
		}
	}
}
