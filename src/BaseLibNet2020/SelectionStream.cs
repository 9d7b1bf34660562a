using System;

namespace BaseLibNet2020
{
	internal sealed class SelectionStream
	{
		/// <summary>
		/// Handle for Single, used in place of a typeof expression.
		/// </summary>
		internal static RuntimeTypeHandle UncheckDisk()
		{
			return typeof(float).TypeHandle;
		}
	}
}
