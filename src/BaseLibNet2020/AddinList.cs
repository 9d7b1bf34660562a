using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class AddinList
	{
		/// <summary>
		/// The system error icon.
		/// </summary>
		internal static Icon UncheckDisk()
		{
			return SystemIcons.Error;
		}
	}
}
