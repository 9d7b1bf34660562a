using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class CommandAttribute
	{
		/// <summary>
		/// The text the label shows.
		/// </summary>
		internal static string UncheckDisk(LinkLabelControlViewInfo activeManager)
		{
			return activeManager.DisplayText;
		}
	}
}
