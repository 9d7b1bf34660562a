using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class PluginSerializer
	{
		/// <summary>
		/// Where the captions go.
		/// </summary>
		internal static AutoFieldsControl.LabelPositionType UncheckDisk(AutoFieldsControl activeManager)
		{
			return activeManager.LabelPosition;
		}
	}
}
