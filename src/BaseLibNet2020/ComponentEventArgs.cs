/*
 * Casts the argument to Enum; null and boxed enums pass, and other values throw.
 */
using System;

namespace BaseLibNet2020
{
	internal sealed class ComponentEventArgs
	{
		internal static Enum UncheckDisk(object activeManager)
		{
			return (Enum)activeManager;
		}
	}
}
