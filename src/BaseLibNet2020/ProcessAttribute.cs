using System.Collections;

namespace BaseLibNet2020
{
	internal sealed class ProcessAttribute
	{
		/// <summary>
		/// The current item; throws before the first MoveNext.
		/// </summary>
		internal static object UncheckDisk(IEnumerator activeManager)
		{
			return activeManager.Current;
		}
	}
}
