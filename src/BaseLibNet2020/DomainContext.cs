using System;
using System.Reflection;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class DomainContext
	{
		/// <summary>
		/// The field's or property's type.
		/// </summary>
		internal static Type UncheckDisk(MemberInfo activeManager)
		{
			return activeManager.GetMemberType();
		}
	}
}
