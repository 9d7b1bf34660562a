using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class Symbol
	{
		/// <summary>
		/// The bar's value as a fraction of its maximum.
		/// </summary>
		internal static double UncheckDisk(ProgressBarWithCaption activeManager)
		{
			return activeManager.valuePerc;
		}
	}
}
