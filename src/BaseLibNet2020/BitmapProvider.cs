using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class BitmapProvider
	{
		/// <summary>
		/// The columns the custom editor takes.
		/// </summary>
		internal static int UncheckDisk(AutoFieldsControl.CustomControl activeManager)
		{
			return activeManager.size;
		}
	}
}
