using System;

namespace BaseLibNet2020
{
	internal sealed class DirectoryManager
	{
		/// <summary>
		/// The object's runtime type; null throws.
		/// </summary>
		internal static Type BuildQueue(object activeManager)
		{
			return activeManager.GetType();
		}
	}
}
