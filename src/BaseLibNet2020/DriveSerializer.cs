using System;
using System.Reflection;

namespace BaseLibNet2020
{
	internal sealed class DriveSerializer
	{
		/// <summary>
		/// The check's answer for the member.
		/// </summary>
		internal static bool UncheckDisk(MemberInfo activeManager, Func<MemberInfo, bool> nameHeader)
		{
			return nameHeader(activeManager);
		}
	}
}
