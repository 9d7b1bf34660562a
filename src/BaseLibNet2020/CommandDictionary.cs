using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class CommandDictionary
	{
		/// <summary>
		/// Sets the editor's value; an equal value changes nothing.
		/// </summary>
		internal static void UncheckDisk(BaseEdit activeManager, object nameHeader)
		{
			activeManager.EditValue = nameHeader;
		}
	}
}
