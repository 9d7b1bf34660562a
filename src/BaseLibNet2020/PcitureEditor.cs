using System;

namespace BaseLibNet2020
{
	internal sealed class PcitureEditor
	{
		/// <summary>
		/// The smaller of the two.
		/// </summary>
		internal static int UncheckDisk(int activeManager, int nameHeader)
		{
			return Math.Min(activeManager, nameHeader);
		}
	}
}
