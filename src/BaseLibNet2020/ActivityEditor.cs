using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class ActivityEditor
	{
		/// <summary>
		/// Subscribes the source of the default value.
		/// </summary>
		internal static void UncheckDisk(EditDefault activeManager, EditDefault.DefaultValueHandler nameHeader)
		{
			activeManager.DefaultValue += nameHeader;
		}
	}
}
