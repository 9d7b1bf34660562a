/*
 * Returns the argument as an Enum, or null unless it is a boxed enum.
 */
using System;

namespace BaseLibNet2020
{
	internal sealed class DialogHelper
	{
		internal static Enum UncheckDisk(object activeManager)
		{
			return activeManager as Enum;
		}
	}
}
