using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class GroupInfo
	{
		/// <summary>
		/// Reloads every field's editor from its object.
		/// </summary>
		internal static void UncheckDisk(AutoFieldsControl activeManager)
		{
			activeManager.RefreshFields();
		}
	}
}
