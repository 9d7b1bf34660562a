using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class PluginLayout
	{
		/// <summary>
		/// New, empty OnInit arguments.
		/// </summary>
		internal static AutoPropertiesControl.OnInitArgs UncheckDisk()
		{
			return new AutoPropertiesControl.OnInitArgs();
		}
	}
}
