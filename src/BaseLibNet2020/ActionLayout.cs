using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class ActionLayout
	{
		/// <summary>
		/// A new font of the family, size in points and style; an unknown family falls back to a sans-serif one.
		/// </summary>
		internal static Font UncheckDisk(string activeManager, float nameHeader, FontStyle messageToken)
		{
			return new Font(activeManager, nameHeader, messageToken);
		}
	}
}
