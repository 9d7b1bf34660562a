using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class PaneService
	{
		/// <summary>
		/// The system hand (error) icon.
		/// </summary>
		internal static Icon UncheckDisk()
		{
			return SystemIcons.Hand;
		}
	}
}
