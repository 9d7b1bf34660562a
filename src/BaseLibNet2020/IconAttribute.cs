using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class IconAttribute
	{
		/// <summary>
		/// Sets the form's height.
		/// </summary>
		internal static void UncheckDisk(Form activeManager, int nameHeader)
		{
			activeManager.Height = nameHeader;
		}
		/// <summary>
		/// Sets the control's height.
		/// </summary>
		internal static void BuildQueue(Control activeManager, int nameHeader)
		{
			activeManager.Height = nameHeader;
		}
	}
}
