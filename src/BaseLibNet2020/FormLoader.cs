using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class FormLoader
	{
		/// <summary>
		/// True when the bar registers with the shell.
		/// </summary>
		internal static bool UncheckDisk(AppBar activeManager)
		{
			return activeManager.mustRegister;
		}
	}
}
