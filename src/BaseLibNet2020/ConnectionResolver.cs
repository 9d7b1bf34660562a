using System;

namespace BaseLibNet2020
{
	internal sealed class ConnectionResolver
	{
		/// <summary>
		/// The power.
		/// </summary>
		internal static double UncheckDisk(double activeManager, int nameHeader)
		{
			return Math.Pow(activeManager, nameHeader);
		}
	}
}
