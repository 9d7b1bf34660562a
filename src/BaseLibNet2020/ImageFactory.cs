using System.Reflection;

namespace BaseLibNet2020
{
	internal sealed class ImageFactory
	{
		/// <summary>
		/// The member's name.
		/// </summary>
		internal static string UncheckDisk(MemberInfo activeManager)
		{
			return activeManager.Name;
		}
	}
}
