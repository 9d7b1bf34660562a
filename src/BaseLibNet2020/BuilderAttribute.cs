using System;

namespace BaseLibNet2020
{
	internal sealed class BuilderAttribute
	{
		/// <summary>
		/// The member's name; null for null.
		/// </summary>
		internal static string UncheckDisk(Enum activeManager)
		{
			return activeManager?.ToString();
		}
	}
}
