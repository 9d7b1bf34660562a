/*
 * Casts the argument to NewInstanceMessageEventHandler; an object of another type throws
 * InvalidCastException.
 */
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class ControlContext
	{
		internal static NewInstanceMessageEventHandler UncheckDisk(object activeManager)
		{
			return (NewInstanceMessageEventHandler)activeManager;
		}
	}
}
