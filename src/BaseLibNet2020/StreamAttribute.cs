using System.ComponentModel;

namespace BaseLibNet2020
{
	internal sealed class StreamAttribute
	{
		/// <summary>
		/// Starts the object's initialization.
		/// </summary>
		internal static void UncheckDisk(ISupportInitialize activeManager)
		{
			activeManager.BeginInit();
		}
	}
}
