using System.Diagnostics;

namespace BaseLibNet2020
{
	internal sealed class QueueHelper
	{
		/// <summary>
		/// Start settings for the file, with no verb and no arguments yet.
		/// </summary>
		internal static ProcessStartInfo UncheckDisk(string activeManager)
		{
			return new ProcessStartInfo(activeManager);
		}
	}
}
