using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace TeltaZo
{
	/// <summary>
	/// Reflection helpers over the fields and properties of a type (its data members).
	/// </summary>
	public static partial class ReflectUti
	{
		/// <summary>
		/// Fields, then properties without index parameters; inherited members only with inherit.
		/// </summary>
		public static IEnumerable<MemberInfo> GetDataMembers(this Type type, BindingFlags flags, bool inherit)
		{
			if (!inherit)
				flags |= BindingFlags.DeclaredOnly;
			return type.GetFields(flags).Cast<MemberInfo>()
				.Concat(type.GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0));
		}

		public static IEnumerable<MemberInfo> GetInnerMember(Type type, BindingFlags flags, bool inherit)
		{
			return type.GetDataMembers(flags, inherit);
		}

		public static bool HasAttribute<A>(this MemberInfo member) where A : Attribute
		{
			return member != null && member.IsDefined(typeof(A), true);
		}

		/// <summary>
		/// The member's attribute of type A, or null when it has none.
		/// </summary>
		public static A Attribute<A>(this MemberInfo member) where A : Attribute
		{
			return member == null ? null : (A)System.Attribute.GetCustomAttribute(member, typeof(A), true);
		}

		/// <summary>
		/// The name to show: the Visible name, else the Name name, else the member's own name.
		/// </summary>
		public static string Display(this MemberInfo member)
		{
			var v = member.Attribute<VisibleAttribute>();
			if (v != null && !v.name.NullOrEmpty())
				return v.name;
			var n = member.Attribute<NameAttribute>();
			return n != null && !n.name.NullOrEmpty() ? n.name : member.Name;
		}

		/// <summary>
		/// The type that declares the member.
		/// </summary>
		public static Type TypeOf(this MemberInfo member)
		{
			return member.DeclaringType;
		}

		/// <summary>
		/// The type of the field or property; null for other members.
		/// </summary>
		public static Type GetMemberType(this MemberInfo member)
		{
			return (member as FieldInfo)?.FieldType ?? (member as PropertyInfo)?.PropertyType;
		}

		public static Type GetMemberObjectType(this MemberInfo member)
		{
			return member.GetMemberType();
		}

		public static Type ValueType(this MemberInfo member)
		{
			return member.GetMemberType();
		}

		/// <summary>
		/// A readonly or constant field, or a property without a public setter.
		/// </summary>
		public static bool IsReadOnly(this MemberInfo member)
		{
			var f = member as FieldInfo;
			if (f != null)
				return f.IsInitOnly || f.IsLiteral;
			var p = member as PropertyInfo;
			return p == null || p.GetSetMethod() == null;
		}

		public static object GetValue(this MemberInfo member, object target)
		{
			var f = member as FieldInfo;
			return f != null ? f.GetValue(target) : ((PropertyInfo)member).GetValue(target, null);
		}

		public static object GetOrSetValue(this MemberInfo member, object target)
		{
			return member.GetValue(target);
		}

		/// <summary>
		/// Writes the value into the field or property of target.
		/// </summary>
		public static void GetOrSetValue(this MemberInfo member, object target, object value)
		{
			var f = member as FieldInfo;
			if (f != null)
				f.SetValue(target, value);
			else
				((PropertyInfo)member).SetValue(target, value, null);
		}

		/// <summary>
		/// The value of the named property of obj as K; default when obj is null or has no such
		/// property.
		/// </summary>
		public static K FindPropertyByName<K>(object obj, string name, BindingFlags flags)
		{
			var p = obj?.GetType().GetProperty(name, flags);
			return p == null ? default(K) : (K)p.GetValue(obj, null);
		}

		/// <summary>
		/// A new T from its parameterless constructor, or null when T has none or is abstract.
		/// </summary>
		public static T Create<T>() where T : class
		{
			var c = typeof(T).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return typeof(T).IsAbstract || c == null ? null : (T)c.Invoke(null);
		}

		/// <summary>
		/// A copy of the items, taken at once, so the source can change while the copy is walked.
		/// </summary>
		public static List<T> Secure<T>(IEnumerable<T> items)
		{
			return items.ToList();
		}
	}
}
