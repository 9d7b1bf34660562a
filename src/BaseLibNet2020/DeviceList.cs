using System;

namespace BaseLibNet2020
{
	internal sealed class DeviceList
	{
		/// <summary>
		/// Releases the object.
		/// </summary>
		internal static void UncheckDisk(IDisposable activeManager)
		{
			activeManager.Dispose();
		}
	}
}
