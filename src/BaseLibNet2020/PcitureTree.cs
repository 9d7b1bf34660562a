using System.Collections.Generic;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class PcitureTree
	{
		/// <summary>
		/// A new, empty list.
		/// </summary>
		internal static List<AutoFieldsControl.CustomControlDefinition> UncheckDisk()
		{
			return new List<AutoFieldsControl.CustomControlDefinition>();
		}
	}
}
