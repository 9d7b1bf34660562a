using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class OptionsCollection
	{
		/// <summary>
		/// Whether the editor takes fractions.
		/// </summary>
		internal static void UncheckDisk(RepositoryItemSpinEdit activeManager, bool nameHeader)
		{
			activeManager.IsFloatValue = nameHeader;
		}
	}
}
