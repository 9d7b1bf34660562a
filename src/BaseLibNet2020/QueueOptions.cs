using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class QueueOptions
	{
		/// <summary>
		/// The height.
		/// </summary>
		internal static int UncheckDisk(ref Size activeManager)
		{
			return activeManager.Height;
		}
	}
}
