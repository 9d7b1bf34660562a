/*
 * Casts the argument to IVisible; an object of another type throws InvalidCastException.
 */
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class ConnectionOptions
	{
		internal static IVisible UncheckDisk(object activeManager)
		{
			return (IVisible)activeManager;
		}
	}
}
