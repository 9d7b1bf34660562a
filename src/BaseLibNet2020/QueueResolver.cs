using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class QueueResolver
	{
		/// <summary>
		/// A new label of the project's own kind.
		/// </summary>
		internal static LabelControl UncheckDisk()
		{
			return new LabelControl();
		}
	}
}
