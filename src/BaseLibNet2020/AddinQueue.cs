using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class AddinQueue
	{
		/// <summary>
		/// A shared system pen; it must not be disposed.
		/// </summary>
		internal static Pen UncheckDisk()
		{
			return SystemPens.ControlDark;
		}
	}
}
