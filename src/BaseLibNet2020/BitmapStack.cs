using System.Collections.Generic;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class BitmapStack
	{
		/// <summary>
		/// Advances; false past the end.
		/// </summary>
		internal static bool UncheckDisk(ref List<AutoFieldsControl.Activity>.Enumerator activeManager)
		{
			return activeManager.MoveNext();
		}
	}
}
