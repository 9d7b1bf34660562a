using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class FileService
	{
		/// <summary>
		/// The editor's settings.
		/// </summary>
		internal static RepositoryItem BuildQueue(BaseEdit activeManager)
		{
			return activeManager.Properties;
		}
	}
}
