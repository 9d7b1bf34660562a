using System;

namespace BaseLibNet2020
{
	internal sealed class Emulator
	{
		/// <summary>
		/// The type of the handle.
		/// </summary>
		internal static Type UncheckDisk(RuntimeTypeHandle activeManager)
		{
			return Type.GetTypeFromHandle(activeManager);
		}
	}
}
