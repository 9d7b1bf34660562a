/*
 * Returns the argument as an IRDataField, or null when it is not one.
 */
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class DatabaseDictionary
	{
		internal static IRDataField UncheckDisk(object activeManager)
		{
			return activeManager as IRDataField;
		}
	}
}
