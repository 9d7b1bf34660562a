using DevExpress.Utils.Text.Internal;

namespace BaseLibNet2020
{
	internal sealed class PcitureList
	{
		/// <summary>
		/// The block's text.
		/// </summary>
		internal static string UncheckDisk(StringBlock activeManager)
		{
			return activeManager.Text;
		}
	}
}
