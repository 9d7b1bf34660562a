using System;

namespace BaseLibNet2020
{
	internal sealed class ActionConverter
	{
		/// <summary>
		/// Adds the handler to the domain's AssemblyResolve; a null domain throws, a null handler adds nothing.
		/// </summary>
		internal static void UncheckDisk(AppDomain activeManager, ResolveEventHandler nameHeader)
		{
			activeManager.AssemblyResolve += nameHeader;
		}
	}
}
