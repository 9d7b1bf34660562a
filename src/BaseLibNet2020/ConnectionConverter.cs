/*
 * Sets the caller's nullable int to null through the reference.
 */
namespace BaseLibNet2020
{
	internal sealed class ConnectionConverter
	{
		internal static void UncheckDisk(ref int? activeManager)
		{
			activeManager = default(int?);
		}
	}
}
