using DevExpress.Utils.Text;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class StubResolver
	{
		/// <summary>
		/// The view info's laid-out text; null until one is set.
		/// </summary>
		internal static StringInfo UncheckDisk(LinkLabelControlViewInfo activeManager)
		{
			return activeManager.StringInfo;
		}
	}
}
