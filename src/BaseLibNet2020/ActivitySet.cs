using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ActivitySet
	{
		/// <summary>
		/// The default arrow cursor.
		/// </summary>
		internal static Cursor UncheckDisk()
		{
			return Cursors.Default;
		}
	}
}
