/*
 * Allocates a char array of the given length, with every element set to '\0'.
 */
namespace BaseLibNet2020
{
	internal sealed class DirectoryDictionary
	{
		internal static char[] UncheckDisk(int activeManager)
		{
			return new char[activeManager];
		}
	}
}
