using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class AddinStack
	{
		/// <summary>
		/// A new, hidden form.
		/// </summary>
		internal static System.Windows.Forms.Form UncheckDisk()
		{
			return new System.Windows.Forms.Form();
		}
	}
}
