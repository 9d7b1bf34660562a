/*
 * Unboxes the argument to int; a boxed long or null throws.
 */
namespace BaseLibNet2020
{
	internal sealed class AddinEditor
	{
		internal static int UncheckDisk(object activeManager)
		{
			return (int)activeManager;
		}
	}
}
