using System;
using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class RegistryLayout
	{
		/// <summary>
		/// Handle for Color, used in place of a typeof expression.
		/// </summary>
		internal static RuntimeTypeHandle UncheckDisk()
		{
			return typeof(Color).TypeHandle;
		}
	}
}
