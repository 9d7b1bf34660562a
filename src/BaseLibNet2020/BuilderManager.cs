using DevExpress.XtraVerticalGrid.Rows;

namespace BaseLibNet2020
{
	internal sealed class BuilderManager
	{
		/// <summary>
		/// A new editor row bound to the field name.
		/// </summary>
		internal static EditorRow UncheckDisk(string activeManager)
		{
			return new EditorRow(activeManager);
		}
	}
}
