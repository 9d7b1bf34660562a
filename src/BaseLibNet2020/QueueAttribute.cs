using System;

namespace BaseLibNet2020
{
	internal sealed class QueueAttribute
	{
		/// <summary>
		/// Handle for String, used in place of a typeof expression.
		/// </summary>
		internal static RuntimeTypeHandle UncheckDisk()
		{
			return typeof(string).TypeHandle;
		}
	}
}
