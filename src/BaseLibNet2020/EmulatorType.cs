using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class EmulatorType
	{
		/// <summary>
		/// The editor's settings.
		/// </summary>
		internal static RepositoryItemTextEdit BuildQueue(DevExpress.XtraEditors.TextEdit activeManager)
		{
			return activeManager.Properties;
		}
	}
}
