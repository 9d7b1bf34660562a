using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class MenuItemList
	{
		/// <summary>
		/// A new holder of the shared handlers.
		/// </summary>
		internal static AutoFieldsControl.g UncheckDisk()
		{
			return new AutoFieldsControl.g();
		}
	}
}
