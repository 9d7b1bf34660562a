namespace BaseLibNet2020
{
	internal sealed class NodeManager
	{
		/// <summary>
		/// Whether the memo refuses typing.
		/// </summary>
		internal static void UncheckDisk(DevExpress.XtraEditors.MemoEdit activeManager, bool nameHeader)
		{
			activeManager.Properties.ReadOnly = nameHeader;
		}
	}
}
