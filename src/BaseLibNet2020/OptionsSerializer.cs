using System.Collections.Generic;
using System.Linq;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class OptionsSerializer
	{
		/// <summary>
		/// An enumerator over the ordered items; the caller disposes it.
		/// </summary>
		internal static IEnumerator<AutoPropertiesControl.Field> UncheckDisk(IOrderedEnumerable<AutoPropertiesControl.Field> activeManager)
		{
			return activeManager.GetEnumerator();
		}
	}
}
