/*
 * Unboxes the argument to FormWindowState; null or an unrelated type throws.
 */
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ContextInfo
	{
		internal static FormWindowState UncheckDisk(object activeManager)
		{
			return (FormWindowState)activeManager;
		}
	}
}
