using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class PathContext
	{
		/// <summary>
		/// Deletes the item; false when it cannot be deleted.
		/// </summary>
		internal static bool UncheckDisk(AutoPropertiesControl.ListItem activeManager)
		{
			return activeManager.Delete();
		}
	}
}
