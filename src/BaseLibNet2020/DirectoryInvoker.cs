using System;

namespace BaseLibNet2020
{
	internal sealed class DirectoryInvoker
	{
		/// <summary>
		/// True for the same type.
		/// </summary>
		internal static bool UncheckDisk(Type activeManager, Type nameHeader)
		{
			return activeManager == nameHeader;
		}
	}
}
