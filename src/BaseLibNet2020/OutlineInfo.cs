using System;

namespace BaseLibNet2020
{
	internal sealed class OutlineInfo
	{
		/// <summary>
		/// Turns the wildcard into its regular-expression form.
		/// </summary>
		internal static string UncheckDisk(string activeManager)
		{
			return activeManager.Replace("*", ".*");
		}
	}
}
