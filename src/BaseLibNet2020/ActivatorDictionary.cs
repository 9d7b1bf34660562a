using DevExpress.Utils;

namespace BaseLibNet2020
{
	internal sealed class ActivatorDictionary
	{
		/// <summary>
		/// Whether the appearance's background colour is used.
		/// </summary>
		internal static void UncheckDisk(AppearanceOptions activeManager, bool nameHeader)
		{
			activeManager.UseBackColor = nameHeader;
		}
	}
}
