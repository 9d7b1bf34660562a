using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class ImageInvoker
	{
		/// <summary>
		/// The column cap; 0 means no cap.
		/// </summary>
		internal static int UncheckDisk(AutoFieldsControl activeManager)
		{
			return activeManager.maxSize;
		}
	}
}
