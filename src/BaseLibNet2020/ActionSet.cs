using TeltaZo.Forms;

namespace BaseLibNet2020
{
	internal sealed class ActionSet
	{
		/// <summary>
		/// Runs the form's idle work.
		/// </summary>
		internal static void UncheckDisk(FormBase activeManager)
		{
			activeManager.OnIdle();
		}
	}
}
