using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class ReferenceTable
	{
		/// <summary>
		/// The width.
		/// </summary>
		internal static int UncheckDisk(ref Rectangle activeManager)
		{
			return activeManager.Width;
		}
	}
}
