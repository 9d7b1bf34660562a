using System;
using System.Reflection;

namespace BaseLibNet2020
{
	internal sealed class SelectionStack
	{
		/// <summary>
		/// The named property matching the flags, or null when the type has none.
		/// </summary>
		internal static PropertyInfo UncheckDisk(Type activeManager, string nameHeader, BindingFlags messageToken)
		{
			return activeManager.GetProperty(nameHeader, messageToken);
		}
	}
}
