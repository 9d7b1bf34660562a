using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class StoreEditor
	{
		/// <summary>
		/// Resumes the control's layout, laying out now or not.
		/// </summary>
		internal static void UncheckDisk(Control activeManager, bool nameHeader)
		{
			activeManager.ResumeLayout(nameHeader);
		}
	}
}
