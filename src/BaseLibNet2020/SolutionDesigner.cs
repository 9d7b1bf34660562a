using System.Collections.Generic;
using DevExpress.Utils.Text.Internal;

namespace BaseLibNet2020
{
	internal sealed class SolutionDesigner
	{
		/// <summary>
		/// The block at the index; an index out of range throws.
		/// </summary>
		internal static StringBlock UncheckDisk(List<StringBlock> activeManager, int nameHeader)
		{
			return activeManager[nameHeader];
		}
	}
}
