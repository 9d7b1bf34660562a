using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace TeltaZo {
	/// <summary>
	/// Extension helpers the combos use to read enums and the members of listed objects.
	/// </summary>
	public static partial class TypeUti {
		/// <summary>
		/// The code an enum value is stored under: its number as text, so it reads back through
		/// AssistedConvert into the same value.
		/// </summary>
		public static string GetCode(this Enum value) {
			return Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The text of the value's [Description], or its name when it has none.
		/// </summary>
		public static string GetDescription(this Enum value) {
			FieldInfo field = value.GetType().GetField(value.ToString());
			DescriptionAttribute attr = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
			return attr == null ? value.ToString() : attr.Description;
		}

		/// <summary>
		/// Converts text to the type (an enum by name or code, a nullable by its underlying type).
		/// Empty text gives null; text that does not convert throws when throwOnError is set and
		/// gives null otherwise. The text is read in the invariant culture unless currentCulture.
		/// </summary>
		public static object AssistedConvert(this Type type, string text, bool throwOnError, bool currentCulture) {
			if (string.IsNullOrEmpty(text))
				return null;
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			try {
				if (target.IsEnum)
					return Enum.Parse(target, text, true);
				return Convert.ChangeType(text, target, currentCulture ? CultureInfo.CurrentCulture : CultureInfo.InvariantCulture);
			} catch (Exception) {
				if (throwOnError)
					throw;
				return null;
			}
		}

		/// <summary>
		/// The readable property, or else the field, of that name; null when there is neither.
		/// </summary>
		public static MemberInfo MemberWithGetter(this Type type, string name, BindingFlags flags) {
			PropertyInfo property = type.GetProperty(name, flags);
			if (property != null && property.CanRead)
				return property;
			return type.GetField(name, flags);
		}
	}
}
