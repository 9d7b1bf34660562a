using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class ControlLoader
	{
		/// <summary>
		/// Highlights the named field on the object; null highlights none.
		/// </summary>
		internal static void UncheckDisk(AutoPropertiesControl.ICanHighlightField activeManager, string nameHeader)
		{
			activeManager.Highlight(nameHeader);
		}
	}
}
