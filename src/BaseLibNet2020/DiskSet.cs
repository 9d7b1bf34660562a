using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class DiskSet
	{
		/// <summary>
		/// Whether the control asks for validation when it takes the focus.
		/// </summary>
		internal static void BuildQueue(Control activeManager, bool nameHeader)
		{
			activeManager.CausesValidation = nameHeader;
		}
		/// <summary>
		/// Whether the form asks for validation when it takes the focus.
		/// </summary>
		internal static void UncheckDisk(System.Windows.Forms.Form activeManager, bool nameHeader)
		{
			activeManager.CausesValidation = nameHeader;
		}
	}
}
