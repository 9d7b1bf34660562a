using System.Collections.Generic;
using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class ResourceStream
	{
		/// <summary>
		/// Appends, duplicates included.
		/// </summary>
		internal static void UncheckDisk(List<Control> activeManager, Control nameHeader)
		{
			activeManager.Add(nameHeader);
		}
	}
}
