using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class CommandSite
	{
		/// <summary>
		/// The picture in the file of the name; a missing file throws.
		/// </summary>
		internal static Bitmap UncheckDisk(string activeManager)
		{
			return new Bitmap(activeManager);
		}
	}
}
