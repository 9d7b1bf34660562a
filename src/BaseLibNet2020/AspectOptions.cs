using DevExpress.XtraVerticalGrid;

namespace BaseLibNet2020
{
	internal sealed class AspectOptions
	{
		/// <summary>
		/// The indent of a child row under its parent, in pixels.
		/// </summary>
		internal static void UncheckDisk(PGridOptionsView activeManager, int nameHeader)
		{
			activeManager.LevelIndent = nameHeader;
		}
	}
}
