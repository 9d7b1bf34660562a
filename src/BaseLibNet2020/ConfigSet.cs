using DevExpress.XtraEditors.Mask;

namespace BaseLibNet2020
{
	internal sealed class ConfigSet
	{
		/// <summary>
		/// The mask text.
		/// </summary>
		internal static void UncheckDisk(MaskProperties activeManager, string nameHeader)
		{
			activeManager.EditMask = nameHeader;
		}
	}
}
