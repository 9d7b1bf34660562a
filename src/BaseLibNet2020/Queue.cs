using DevExpress.XtraEditors;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class Queue
	{
		/// <summary>
		/// Direct cast; throws if the control is not a link label.
		/// </summary>
		internal static LinkLabelControl UncheckDisk(BaseStyleControl activeManager)
		{
			return (LinkLabelControl)activeManager;
		}
	}
}
