using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class DiskResolver
	{
		/// <summary>
		/// True when the field starts a new row.
		/// </summary>
		internal static bool UncheckDisk(AutoFieldsControl.DataDefinitionAttribute activeManager)
		{
			return activeManager.beginRow;
		}
	}
}
