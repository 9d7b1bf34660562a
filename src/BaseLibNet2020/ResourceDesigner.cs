using System.Collections;

namespace BaseLibNet2020
{
	internal sealed class ResourceDesigner
	{
		/// <summary>
		/// Advances the enumerator; false past the end, and a null enumerator throws.
		/// </summary>
		internal static bool UncheckDisk(IEnumerator activeManager)
		{
			return activeManager.MoveNext();
		}
	}
}
