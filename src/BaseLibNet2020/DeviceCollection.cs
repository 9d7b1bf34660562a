/*
 * Returns the argument as an IFormBase, or null when it is not one.
 */
using TeltaZo.Forms;

namespace BaseLibNet2020
{
	internal sealed class DeviceCollection
	{
		internal static IFormBase UncheckDisk(object activeManager)
		{
			return activeManager as IFormBase;
		}
	}
}
