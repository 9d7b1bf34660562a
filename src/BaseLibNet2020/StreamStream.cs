using DevExpress.Utils;

namespace BaseLibNet2020
{
	internal sealed class StreamStream
	{
		/// <summary>
		/// Which of the appearance's settings are used.
		/// </summary>
		internal static AppearanceOptions UncheckDisk(AppearanceObject activeManager)
		{
			return activeManager.Options;
		}
	}
}
