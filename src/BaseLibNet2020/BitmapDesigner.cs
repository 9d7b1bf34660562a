using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class BitmapDesigner
	{
		/// <summary>
		/// True when the control waits for an explicit Init.
		/// </summary>
		internal static bool UncheckDisk(AutoFieldsControl activeManager)
		{
			return activeManager.delayInit;
		}
	}
}
