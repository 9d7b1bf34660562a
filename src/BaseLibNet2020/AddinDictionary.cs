using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class AddinDictionary
	{
		/// <summary>
		/// A new font like the given one in the style; the caller disposes it.
		/// </summary>
		internal static Font UncheckDisk(Font activeManager, FontStyle nameHeader)
		{
			return new Font(activeManager, nameHeader);
		}
	}
}
