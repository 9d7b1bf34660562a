using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class DeploymentService
	{
		/// <summary>
		/// The button at the index; an index outside the list throws.
		/// </summary>
		internal static SimpleButton UncheckDisk(List<SimpleButton> activeManager, int nameHeader)
		{
			return activeManager[nameHeader];
		}
	}
}
