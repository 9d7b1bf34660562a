using System;

namespace BaseLibNet2020
{
	internal sealed class OutlineContext
	{
		/// <summary>
		/// The handle as an int; a value beyond the int range throws.
		/// </summary>
		internal static int UncheckDisk(ref IntPtr activeManager)
		{
			return activeManager.ToInt32();
		}
	}
}
