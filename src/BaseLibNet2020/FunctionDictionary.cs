using System.Windows.Forms;

namespace BaseLibNet2020
{
	internal sealed class FunctionDictionary
	{
		/// <summary>
		/// The full path of the running executable.
		/// </summary>
		internal static string UncheckDisk()
		{
			return Application.ExecutablePath;
		}
	}
}
