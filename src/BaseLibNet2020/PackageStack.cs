using System.Reflection;
using TeltaZo;
using XPF;

namespace BaseLibNet2020
{
	internal sealed class PackageStack
	{
		/// <summary>
		/// True for a member marked as not stored.
		/// </summary>
		internal static bool UncheckDisk(MemberInfo activeManager)
		{
			return activeManager.HasAttribute<IgnoreSerializationAttribute>();
		}
	}
}
