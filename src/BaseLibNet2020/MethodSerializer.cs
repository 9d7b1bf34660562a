using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class MethodSerializer
	{
		/// <summary>
		/// The step of the spin buttons.
		/// </summary>
		internal static void UncheckDisk(RepositoryItemSpinEdit activeManager, decimal nameHeader)
		{
			activeManager.Increment = nameHeader;
		}
	}
}
