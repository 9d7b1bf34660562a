using System;

namespace BaseLibNet2020
{
	internal sealed class AssistantOptions
	{
		/// <summary>
		/// Rounds to the nearest integer (halves to even).
		/// </summary>
		internal static int UncheckDisk(double activeManager)
		{
			return Convert.ToInt32(activeManager);
		}
	}
}
