using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class EditorInfo
	{
		/// <summary>
		/// The unit text.
		/// </summary>
		internal static string UncheckDisk(AutoFieldsControl.NumberDefinitionAttribute activeManager)
		{
			return activeManager.measureUnit;
		}
	}
}
