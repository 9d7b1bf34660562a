using System;

namespace BaseLibNet2020
{
	internal sealed class PackageService
	{
		/// <summary>
		/// The requested assembly's display name; null args throw.
		/// </summary>
		internal static string UncheckDisk(ResolveEventArgs activeManager)
		{
			return activeManager.Name;
		}
	}
}
