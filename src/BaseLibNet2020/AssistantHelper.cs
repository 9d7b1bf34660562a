/*
 * Casts the argument to EventHandler; null passes, any other delegate type throws.
 */
using System;

namespace BaseLibNet2020
{
	internal sealed class AssistantHelper
	{
		internal static EventHandler UncheckDisk(object activeManager)
		{
			return (EventHandler)activeManager;
		}
	}
}
