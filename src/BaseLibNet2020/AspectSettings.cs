/*
 * Overwrites the caller's enumerator over (string, object, string) tuples with its default, zeroed
 * value.
 */
using System;
using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class AspectSettings
	{
		internal static void UncheckDisk(ref List<ValueTuple<string, object, string>>.Enumerator activeManager)
		{
			activeManager = default(List<ValueTuple<string, object, string>>.Enumerator);
		}
	}
}
