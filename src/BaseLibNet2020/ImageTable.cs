using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class ImageTable
	{
		/// <summary>
		/// The bar's caption; null until set.
		/// </summary>
		internal static string UncheckDisk(ProgressBarWithCaption activeManager)
		{
			return activeManager.text;
		}
	}
}
