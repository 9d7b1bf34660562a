using System;
using DevExpress.XtraEditors;

namespace BaseLibNet2020
{
	internal sealed class DeploymentTree
	{
		/// <summary>
		/// Subscribes to value changes.
		/// </summary>
		internal static void UncheckDisk(BaseEdit activeManager, EventHandler nameHeader)
		{
			activeManager.EditValueChanged += nameHeader;
		}
	}
}
