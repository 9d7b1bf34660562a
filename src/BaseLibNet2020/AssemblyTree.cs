/*
 * Joins the four strings in argument order; a null argument adds nothing.
 */
namespace BaseLibNet2020
{
	internal sealed class AssemblyTree
	{
		internal static string UncheckDisk(string activeManager, string nameHeader, string messageToken, string nodeHeader)
		{
			return activeManager + nameHeader + messageToken + nodeHeader;
		}
	}
}
