using System;
using System.Collections;

namespace BaseLibNet2020
{
	internal sealed class PluginLoader
	{
		/// <summary>
		/// Null when the enumerator holds nothing to release.
		/// </summary>
		internal static IDisposable UncheckDisk(IEnumerator activeManager)
		{
			return activeManager as IDisposable;
		}
	}
}
