using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class NetworkManager
	{
		/// <summary>
		/// The shared default delay, read when an instance is created.
		/// </summary>
		internal static int UncheckDisk()
		{
			return AutoFieldsControl.DefaultModifiedTime;
		}
	}
}
