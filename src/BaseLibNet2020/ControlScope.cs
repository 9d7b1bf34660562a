using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class ControlScope
	{
		/// <summary>
		/// The system colour of window backgrounds.
		/// </summary>
		internal static Color UncheckDisk()
		{
			return SystemColors.Window;
		}
	}
}
