using System.Text;

namespace BaseLibNet2020
{
	internal sealed class MenuItemStream
	{
		/// <summary>
		/// A new, empty builder.
		/// </summary>
		internal static StringBuilder UncheckDisk()
		{
			return new StringBuilder();
		}
	}
}
