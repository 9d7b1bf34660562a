using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class PathEventArgs
	{
		/// <summary>
		/// The item's title.
		/// </summary>
		internal static string UncheckDisk(AutoPropertiesControl.ListItem activeManager)
		{
			return activeManager.title;
		}
	}
}
