/*
 * Returns the argument as a Type, or null for any other object.
 */
using System;

namespace BaseLibNet2020
{
	internal sealed class DialogInvoker
	{
		internal static Type UncheckDisk(object activeManager)
		{
			return activeManager as Type;
		}
	}
}
