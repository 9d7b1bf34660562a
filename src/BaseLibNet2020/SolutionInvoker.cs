using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class SolutionInvoker
	{
		/// <summary>
		/// The size.
		/// </summary>
		internal static Size UncheckDisk(ref Rectangle activeManager)
		{
			return activeManager.Size;
		}
	}
}
