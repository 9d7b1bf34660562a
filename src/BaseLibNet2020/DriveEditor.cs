using System.Diagnostics;

namespace BaseLibNet2020
{
	internal sealed class DriveEditor
	{
		/// <summary>
		/// The verb the shell starts the file with.
		/// </summary>
		internal static void UncheckDisk(ProcessStartInfo activeManager, string nameHeader)
		{
			activeManager.Verb = nameHeader;
		}
	}
}
