using TeltaZo.Forms;

namespace BaseLibNet2020
{
	internal sealed class NodeTable
	{
		/// <summary>
		/// True when the form saves and restores its position.
		/// </summary>
		internal static bool UncheckDisk(IFormBase activeManager)
		{
			return activeManager.MustSavePosition;
		}
	}
}
