using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class OutlineList
	{
		/// <summary>
		/// The system text colour.
		/// </summary>
		internal static Color UncheckDisk()
		{
			return SystemColors.ControlText;
		}
	}
}
