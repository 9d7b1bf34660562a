/*
 * Casts the argument to TreeLink; a mismatched type throws InvalidCastException.
 */
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class DeploymentQueue
	{
		internal static TreeLink UncheckDisk(object activeManager)
		{
			return (TreeLink)activeManager;
		}
	}
}
