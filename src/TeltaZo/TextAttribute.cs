using System;
using System.Reflection;

namespace TeltaZo
{
	/// <summary>
	/// The text shown for an enum value.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public partial class TextAttribute : Attribute
	{
		public string text;

		public TextAttribute(string text)
		{
			this.text = text;
		}
	}

	public static partial class EnumExtensions
	{
		/// <summary>
		/// The TextAttribute text of the value's enum member, or the member's name when it has none.
		/// </summary>
		public static string GetHint(this Enum value)
		{
			FieldInfo member = value.GetType().GetField(value.ToString());
			TextAttribute text = member?.GetCustomAttribute<TextAttribute>();
			return text != null ? text.text : value.ToString();
		}
	}
}
