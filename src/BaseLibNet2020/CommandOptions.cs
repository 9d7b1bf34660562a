using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class CommandOptions
	{
		/// <summary>
		/// The prefix, possibly null.
		/// </summary>
		internal static string UncheckDisk(ILocalizerPrefix activeManager)
		{
			return activeManager.LocalizerPrefix;
		}
	}
}
