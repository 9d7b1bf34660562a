using System;

namespace BaseLibNet2020
{
	internal sealed class DirectorySerializer
	{
		/// <summary>
		/// True for an enum type.
		/// </summary>
		internal static bool UncheckDisk(Type activeManager)
		{
			return activeManager.IsEnum;
		}
	}
}
