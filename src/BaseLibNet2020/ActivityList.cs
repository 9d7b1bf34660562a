/*
 * Allocates a float array of the given length, all zeros; a negative length throws.
 */
namespace BaseLibNet2020
{
	internal sealed class ActivityList
	{
		internal static float[] UncheckDisk(int activeManager)
		{
			return new float[activeManager];
		}
	}
}
