using System.Collections.Generic;

namespace BaseLibNet2020
{
	internal sealed class ServerHelper
	{
		/// <summary>
		/// Always null.
		/// </summary>
		internal static readonly List<int> activeManager;
	}
}
