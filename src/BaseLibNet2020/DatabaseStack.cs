/*
 * Sets the caller's nullable Point to null through the reference.
 */
using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class DatabaseStack
	{
		internal static void UncheckDisk(ref Point? activeManager)
		{
			activeManager = default(Point?);
		}
	}
}
