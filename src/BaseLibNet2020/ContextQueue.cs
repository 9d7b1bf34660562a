using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace BaseLibNet2020
{
	internal sealed class ContextQueue
	{
		/// <summary>
		/// The common skin of the look and feel.
		/// </summary>
		internal static Skin UncheckDisk(UserLookAndFeel activeManager)
		{
			return CommonSkins.GetSkin(activeManager);
		}
	}
}
