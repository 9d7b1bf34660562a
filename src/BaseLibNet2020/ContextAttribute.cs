/*
 * Returns the argument as a WinForms Form, or null when it is not one.
 */
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ContextAttribute
	{
		internal static Form UncheckDisk(object activeManager)
		{
			return activeManager as Form;
		}
	}
}
