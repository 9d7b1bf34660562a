using System.ComponentModel;

namespace BaseLibNet2020
{
	internal sealed class Method
	{
		/// <summary>
		/// Disposes the container and its components.
		/// </summary>
		internal static void UncheckDisk(IContainer activeManager)
		{
			activeManager.Dispose();
		}
	}
}
