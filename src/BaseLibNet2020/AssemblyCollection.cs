using System;

namespace BaseLibNet2020
{
	internal sealed class AssemblyCollection
	{
		/// <summary>
		/// The enumeration member named by the text (case-sensitive); an unknown name throws.
		/// </summary>
		internal static object UncheckDisk(Type activeManager, string nameHeader)
		{
			return Enum.Parse(activeManager, nameHeader);
		}
	}
}
