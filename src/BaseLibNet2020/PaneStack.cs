using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class PaneStack
	{
		/// <summary>
		/// A new button.
		/// </summary>
		internal static SimpleButton UncheckDisk()
		{
			return new SimpleButton();
		}
	}
}
