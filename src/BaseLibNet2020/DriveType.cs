using System.Text.RegularExpressions;

namespace BaseLibNet2020
{
	internal sealed class DriveType
	{
		/// <summary>
		/// A new expression; an invalid pattern throws.
		/// </summary>
		internal static Regex UncheckDisk(string activeManager)
		{
			return new Regex(activeManager);
		}
	}
}
