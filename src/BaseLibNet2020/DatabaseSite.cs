using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class DatabaseSite
	{
		/// <summary>
		/// Whether the grid makes rows of its own from the selected object.
		/// </summary>
		internal static void UncheckDisk(AutoPropertiesControl activeManager, bool nameHeader)
		{
			activeManager.AutoGenerateRows = nameHeader;
		}
	}
}
