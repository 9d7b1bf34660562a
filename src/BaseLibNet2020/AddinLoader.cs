using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class AddinLoader
	{
		/// <summary>
		/// The system colour of text in windows.
		/// </summary>
		internal static Color UncheckDisk()
		{
			return SystemColors.WindowText;
		}
	}
}
