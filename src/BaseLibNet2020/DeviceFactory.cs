using System.Threading;

namespace BaseLibNet2020
{
	internal sealed class DeviceFactory
	{
		/// <summary>
		/// The calling thread.
		/// </summary>
		internal static Thread UncheckDisk()
		{
			return Thread.CurrentThread;
		}
	}
}
