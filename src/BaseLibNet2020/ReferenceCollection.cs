using System;
using System.ComponentModel;

namespace BaseLibNet2020
{
	internal sealed class ReferenceCollection
	{
		/// <summary>
		/// The resources of the type; they are read, and a missing resource file throws, on first use.
		/// </summary>
		internal static ComponentResourceManager UncheckDisk(Type activeManager)
		{
			return new ComponentResourceManager(activeManager);
		}
	}
}
