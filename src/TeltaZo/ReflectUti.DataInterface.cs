using System.Reflection;

namespace TeltaZo
{
	public static partial class ReflectUti
	{
		/// <summary>
		/// The value of obj's field or property of that name as K; default when obj is null or has
		/// no such member.
		/// </summary>
		public static K GetValue<K>(object obj, string name, BindingFlags flags)
		{
			if (obj == null) return default(K);
			MemberInfo m = (MemberInfo)obj.GetType().GetField(name, flags) ?? obj.GetType().GetProperty(name, flags);
			return m == null ? default(K) : (K)m.GetValue(obj);
		}
	}
}
