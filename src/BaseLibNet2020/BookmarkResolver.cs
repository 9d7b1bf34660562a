using System.Security.Principal;

namespace BaseLibNet2020
{
	internal sealed class BookmarkResolver
	{
		/// <summary>
		/// The identity of the current user.
		/// </summary>
		internal static WindowsIdentity UncheckDisk()
		{
			return WindowsIdentity.GetCurrent();
		}
	}
}
