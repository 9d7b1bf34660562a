using System.Security.Principal;

namespace BaseLibNet2020
{
	internal sealed class ConditionTree
	{
		/// <summary>
		/// The principal of the identity, for role checks.
		/// </summary>
		internal static WindowsPrincipal UncheckDisk(WindowsIdentity activeManager)
		{
			return new WindowsPrincipal(activeManager);
		}
	}
}
