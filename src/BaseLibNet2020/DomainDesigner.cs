/*
 * Overwrites the caller's List<string> enumerator with its default, zeroed value.
 */
using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class DomainDesigner
	{
		internal static void UncheckDisk(ref List<string>.Enumerator activeManager)
		{
			activeManager = default(List<string>.Enumerator);
		}
	}
}
