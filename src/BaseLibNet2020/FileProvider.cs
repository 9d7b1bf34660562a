using System.Collections.Generic;
using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class FileProvider
	{
		/// <summary>
		/// Empties the dictionary.
		/// </summary>
		internal static void UncheckDisk(Dictionary<string, AutoPropertiesControl.Field> activeManager)
		{
			activeManager.Clear();
		}
	}
}
