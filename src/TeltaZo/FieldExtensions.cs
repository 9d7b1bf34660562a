using System;
using System.Reflection;
using DevExpress.XtraEditors;

namespace TeltaZo {
	/// <summary>
	/// What a field control reads about the data it is bound to.
	/// </summary>
	public static partial class FieldExtensions {
		/// <summary>
		/// The type of the member FieldName of the class named TableName (by full or short name,
		/// in the loaded assemblies); null when either is not found.
		/// </summary>
		public static Type FieldDataType(this IRField field) {
			if (string.IsNullOrEmpty(field.TableName) || string.IsNullOrEmpty(field.FieldName))
				return null;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()) {
				Type[] types;
				try {
					types = assembly.GetTypes();
				} catch (ReflectionTypeLoadException e) {
					types = e.Types;
				}
				foreach (Type type in types) {
					if (type == null || (type.FullName != field.TableName && type.Name != field.TableName))
						continue;
					MemberInfo member = type.MemberWithGetter(field.FieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
					if (member != null)
						return member is PropertyInfo ? ((PropertyInfo)member).PropertyType : ((FieldInfo)member).FieldType;
				}
			}
			return null;
		}

		/// <summary>
		/// An editor is disabled when it is not enabled or is read-only.
		/// </summary>
		public static bool Disabled(this BaseEdit edit) {
			return !edit.Enabled || edit.ReadOnly;
		}
	}
}
