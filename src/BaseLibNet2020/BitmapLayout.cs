/*
 * Casts the argument to a WinForms TextBox; null passes, other types throw.
 */
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class BitmapLayout
	{
		internal static TextBox UncheckDisk(object activeManager)
		{
			return (TextBox)activeManager;
		}
	}
}
