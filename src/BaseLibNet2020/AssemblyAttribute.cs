using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BaseLibNet2020
{
	internal sealed class AssemblyAttribute
	{
		/// <summary>
		/// Subscribes to value changes before they are taken.
		/// </summary>
		internal static void UncheckDisk(BaseEdit activeManager, ChangingEventHandler nameHeader)
		{
			activeManager.EditValueChanging += nameHeader;
		}
	}
}
