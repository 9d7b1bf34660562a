using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class AddinLoader
	{
		/// <summary>
		/// Black.
		/// </summary>
		internal static Color UncheckDisk()
		{
			return Color.Black;
		}
	}
}
