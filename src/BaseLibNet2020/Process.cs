using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class Process
	{
		/// <summary>
		/// The check editor's settings.
		/// </summary>
		internal static RepositoryItemCheckEdit UncheckDisk(CheckEdit activeManager)
		{
			return activeManager.Properties;
		}
	}
}
