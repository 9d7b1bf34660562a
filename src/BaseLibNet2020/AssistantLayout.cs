using TeltaZo.Controls;

namespace BaseLibNet2020
{
	internal sealed class AssistantLayout
	{
		/// <summary>
		/// Writes the pending edit, if any, into the edited objects.
		/// </summary>
		internal static void UncheckDisk(AutoPropertiesControl activeManager)
		{
			activeManager.SaveData();
		}
	}
}
