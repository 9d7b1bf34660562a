using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class ToolboxStream
	{
		/// <summary>
		/// The object as a button; null when it is not one.
		/// </summary>
		internal static SimpleButton UncheckDisk(object activeManager)
		{
			return activeManager as SimpleButton;
		}
	}
}
