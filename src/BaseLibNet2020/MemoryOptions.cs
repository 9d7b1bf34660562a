using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class MemoryOptions
	{
		/// <summary>
		/// Unboxes; null or any non-Color value throws.
		/// </summary>
		internal static Color UncheckDisk(object activeManager)
		{
			return (Color)activeManager;
		}
	}
}
