using DevExpress.XtraEditors.Controls;

namespace BaseLibNet2020
{
	internal sealed class ComponentSerializer
	{
		/// <summary>
		/// Subscribes to button presses.
		/// </summary>
		internal static void UncheckDisk(DevExpress.XtraEditors.ButtonEdit activeManager, ButtonPressedEventHandler nameHeader)
		{
			activeManager.ButtonClick += nameHeader;
		}
	}
}
