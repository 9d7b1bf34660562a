using DevExpress.Skins;

namespace BaseLibNet2020
{
	internal sealed class PartitionTree
	{
		/// <summary>
		/// The skin's palettes.
		/// </summary>
		internal static SkinSvgPalettes UncheckDisk(Skin activeManager)
		{
			return activeManager.SvgPalettes;
		}
	}
}
