/*
 * Returns the argument as a MemberInfo, or null for anything else.
 */
using System.Reflection;

namespace BaseLibNet2020
{
	internal sealed class ContextLayout
	{
		internal static MemberInfo UncheckDisk(object activeManager)
		{
			return activeManager as MemberInfo;
		}
	}
}
