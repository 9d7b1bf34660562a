using System;

namespace BaseLibNet2020
{
	internal sealed class DriveOptions
	{
		/// <summary>
		/// The larger of the two.
		/// </summary>
		internal static int UncheckDisk(int activeManager, int nameHeader)
		{
			return Math.Max(activeManager, nameHeader);
		}
	}
}
