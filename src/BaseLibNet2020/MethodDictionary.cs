using System.Drawing;

namespace BaseLibNet2020
{
	internal sealed class MethodDictionary
	{
		/// <summary>
		/// The system information icon.
		/// </summary>
		internal static Icon UncheckDisk()
		{
			return SystemIcons.Information;
		}
	}
}
