using System.Drawing;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class ConnectionSet
	{
		/// <summary>
		/// The label's size that holds a text of the given size.
		/// </summary>
		internal static Size UncheckDisk(LinkLabelControlViewInfo activeManager, Size nameHeader)
		{
			return activeManager.CalcSizeByTextSize(nameHeader);
		}
	}
}
