using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class TemplateQueue
	{
		/// <summary>
		/// The link label the view info belongs to.
		/// </summary>
		internal static LinkLabelControl UncheckDisk(LinkLabelControlViewInfo activeManager)
		{
			return activeManager.OwnerControl;
		}
	}
}
