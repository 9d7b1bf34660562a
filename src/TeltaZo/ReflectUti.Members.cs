using System;
using System.Linq;
using System.Reflection;

namespace TeltaZo
{
	public static partial class ReflectUti
	{
		/// <summary>
		/// The field or property of the type with the name, or null when it has none.
		/// </summary>
		public static MemberInfo GetMember(Type type, string name, BindingFlags flags)
		{
			return type.GetMember(name, MemberTypes.Field | MemberTypes.Property, flags).FirstOrDefault();
		}

		/// <summary>
		/// The member's name.
		/// </summary>
		public static string memberName(this MemberInfo member)
		{
			return member.Name;
		}
	}
}
