using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class ClientFactory
	{
		/// <summary>
		/// Advances to the next item; false past the end.
		/// </summary>
		internal static bool UncheckDisk(ref List<AutoPropertiesControl.Field>.Enumerator activeManager)
		{
			return activeManager.MoveNext();
		}
	}
}
