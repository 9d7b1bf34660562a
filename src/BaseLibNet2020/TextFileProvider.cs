using System.Collections.Generic;
using DevExpress.Utils.Text.Internal;

namespace BaseLibNet2020
{
	internal sealed class TextFileProvider
	{
		/// <summary>
		/// Direct cast; null stays null, any other type throws.
		/// </summary>
		internal static List<StringBlock> UncheckDisk(object activeManager)
		{
			return (List<StringBlock>)activeManager;
		}
	}
}
