using DevExpress.Skins;

namespace BaseLibNet2020
{
	internal sealed class ImageProvider
	{
		/// <summary>
		/// The palette the skin uses by default.
		/// </summary>
		internal static SvgPalette UncheckDisk(SkinSvgPalettes activeManager)
		{
			return activeManager.DefaultPalette;
		}
	}
}
