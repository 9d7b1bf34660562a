using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class AssemblyHelper
	{
		/// <summary>
		/// The spin editor's settings.
		/// </summary>
		internal static RepositoryItemSpinEdit BuildQueue(DevExpress.XtraEditors.SpinEdit activeManager)
		{
			return activeManager.Properties;
		}
	}
}
