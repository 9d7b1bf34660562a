using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class Bookmark
	{
		/// <summary>
		/// A new, empty button list.
		/// </summary>
		internal static List<SimpleButton> UncheckDisk()
		{
			return new List<SimpleButton>();
		}
	}
}
