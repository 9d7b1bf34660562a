using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class ContextResolver
	{
		/// <summary>
		/// The top-left corner.
		/// </summary>
		internal static Point UncheckDisk(ref Rectangle activeManager)
		{
			return activeManager.Location;
		}
	}
}
