using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class SolutionService
	{
		/// <summary>
		/// Raises the event; a null delegate throws.
		/// </summary>
		internal static void UncheckDisk(AutoFieldsControl.OnInitEvent activeManager, object nameHeader, AutoFieldsControl.OnInitArgs messageToken)
		{
			activeManager(nameHeader, messageToken);
		}
	}
}
