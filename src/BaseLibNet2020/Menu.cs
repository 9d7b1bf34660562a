using System.Security.Principal;

namespace BaseLibNet2020
{
	internal sealed class Menu
	{
		/// <summary>
		/// Whether the principal belongs to the built-in role.
		/// </summary>
		internal static bool UncheckDisk(WindowsPrincipal activeManager, WindowsBuiltInRole nameHeader)
		{
			return activeManager.IsInRole(nameHeader);
		}
	}
}
