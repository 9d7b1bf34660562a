using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class DirectoryCollection
	{
		/// <summary>
		/// The top edge.
		/// </summary>
		internal static int UncheckDisk(ref Rectangle activeManager)
		{
			return activeManager.Top;
		}
	}
}
