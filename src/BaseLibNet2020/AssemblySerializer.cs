using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class AssemblySerializer
	{
		/// <summary>
		/// Asks every message loop to end once its windows are closed.
		/// </summary>
		internal static void UncheckDisk()
		{
			Application.Exit();
		}
	}
}
