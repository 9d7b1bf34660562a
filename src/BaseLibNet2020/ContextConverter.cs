/*
 * Allocates a string array of the given length, with all elements null.
 */
namespace BaseLibNet2020
{
	internal sealed class ContextConverter
	{
		internal static string[] UncheckDisk(int activeManager)
		{
			return new string[activeManager];
		}
	}
}
