using TeltaZo;

namespace BaseLibNet2020
{
	internal sealed class IconEditor
	{
		/// <summary>
		/// Registers the bar with the shell, or removes it when it is registered.
		/// </summary>
		internal static void UncheckDisk(AppBar activeManager)
		{
			activeManager.RegisterBar();
		}
	}
}
