using System.ComponentModel;

namespace BaseLibNet2020
{
	internal sealed class DiskProvider
	{
		/// <summary>
		/// Ends the object's initialization.
		/// </summary>
		internal static void UncheckDisk(ISupportInitialize activeManager)
		{
			activeManager.EndInit();
		}
	}
}
