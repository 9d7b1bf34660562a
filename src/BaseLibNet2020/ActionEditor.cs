/*
 * Unboxes the argument to an OpCode; null or any other type throws.
 */
using System.Reflection.Emit;

namespace BaseLibNet2020
{
	internal sealed class ActionEditor
	{
		internal static OpCode UncheckDisk(object activeManager)
		{
			return (OpCode)activeManager;
		}
	}
}
