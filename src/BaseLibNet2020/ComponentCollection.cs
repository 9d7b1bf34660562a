/*
 * Casts the argument to IRDataField; null passes, and any other type throws InvalidCastException.
 */
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class ComponentCollection
	{
		internal static IRDataField UncheckDisk(object activeManager)
		{
			return (IRDataField)activeManager;
		}
	}
}
