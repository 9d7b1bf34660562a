using System.Collections.Generic;
using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class CommandManager
	{
		/// <summary>
		/// The definition's new editor.
		/// </summary>
		internal static AutoFieldsControl.CustomControl UncheckDisk(AutoFieldsControl.CustomControlDefinition activeManager, object nameHeader, int messageToken, Dictionary<string, string> nodeHeader, string currentCaption)
		{
			return activeManager.Create(nameHeader, messageToken, nodeHeader, currentCaption);
		}
	}
}
