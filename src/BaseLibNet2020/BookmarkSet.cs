using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class BookmarkSet
	{
		/// <summary>
		/// The hand cursor.
		/// </summary>
		internal static Cursor UncheckDisk()
		{
			return Cursors.Hand;
		}
	}
}
