using DevExpress.Utils;

namespace BaseLibNet2020
{
	internal sealed class PathSettings
	{
		/// <summary>
		/// The text options.
		/// </summary>
		internal static TextOptions UncheckDisk(AppearanceObject activeManager)
		{
			return activeManager.TextOptions;
		}
	}
}
