/*
 * Allocates an OpCode array of the given length, with each element set to its default.
 */
using System.Reflection.Emit;

namespace BaseLibNet2020
{
	internal sealed class ConditionTable
	{
		internal static OpCode[] UncheckDisk(int activeManager)
		{
			return new OpCode[activeManager];
		}
	}
}
