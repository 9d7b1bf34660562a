using System;

namespace BaseLibNet2020
{
	internal sealed class DomainSet
	{
		/// <summary>
		/// The Windows system folder; empty where there is none (Mono on Linux).
		/// </summary>
		internal static string UncheckDisk()
		{
			return Environment.SystemDirectory;
		}
	}
}
