using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace BaseLibNet2020
{
	internal sealed class DialogDesigner
	{
		/// <summary>
		/// The combo box editor's settings.
		/// </summary>
		internal static RepositoryItemComboBox UncheckDisk(ComboBoxEdit activeManager)
		{
			return activeManager.Properties;
		}
	}
}
