using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class ControlDictionary
	{
		/// <summary>
		/// Calls the handlers in order; a null delegate throws.
		/// </summary>
		internal static void UncheckDisk(AutoPropertiesControl.OnInitEvent activeManager, object nameHeader, AutoPropertiesControl.OnInitArgs messageToken)
		{
			activeManager(nameHeader, messageToken);
		}
	}
}
