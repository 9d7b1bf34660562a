using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class BookmarkTree
	{
		/// <summary>
		/// The shared default delay, read when an instance is created.
		/// </summary>
		internal static int UncheckDisk()
		{
			return AutoPropertiesControl.DefaultModifiedTime;
		}
	}
}
