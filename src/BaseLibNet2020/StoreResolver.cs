using TeltaZo.Forms;

namespace BaseLibNet2020
{
	internal sealed class StoreResolver
	{
		/// <summary>
		/// The form's version number.
		/// </summary>
		internal static int UncheckDisk(IFormBase activeManager)
		{
			return activeManager.Version;
		}
	}
}
