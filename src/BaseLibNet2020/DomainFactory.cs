using System;

namespace BaseLibNet2020
{
	internal sealed class DomainFactory
	{
		/// <summary>
		/// The command line items, the program itself first.
		/// </summary>
		internal static string[] UncheckDisk()
		{
			return Environment.GetCommandLineArgs();
		}
	}
}
