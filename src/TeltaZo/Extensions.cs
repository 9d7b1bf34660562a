using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace TeltaZo
{
	public static class StringExtensions
	{
		public static bool IsNullOrEmpty(this string value)
		{
			return string.IsNullOrEmpty(value);
		}

		/// <summary>
		/// The value as text in the current culture; null and DBNull give an empty string.
		/// </summary>
		public static string AssistedString(this object value)
		{
			return value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// The text, trimmed when asked; null, or empty when emptyAsMissing is set, gives
		/// defaultValue.
		/// </summary>
		public static string Propper(this string value, bool trim, bool emptyAsMissing, string defaultValue)
		{
			if (value == null) return defaultValue;
			if (trim) value = value.Trim();
			return emptyAsMissing && value.Length == 0 ? defaultValue : value;
		}
	}

	public static class ControlExtensions
	{
		/// <summary>
		/// Applies a field definition's control settings: the required flag to a field, and to an
		/// editor the read-only state, the tooltip and, for a string definition, the length. A
		/// definition only switches read-only on; an empty tooltip or a zero length changes nothing.
		/// </summary>
		public static void ApplySettings(this Control control, Fields.IDefinition definition)
		{
			IRWField field = control as IRWField;
			if (field != null) field.Required = definition.required;
			BaseEdit edit = control as BaseEdit;
			if (edit == null) return;
			if (definition.readOnly) edit.Properties.ReadOnly = true;
			if (!string.IsNullOrEmpty(definition.tooltip)) edit.ToolTip = definition.tooltip;
			RepositoryItemTextEdit text = edit.Properties as RepositoryItemTextEdit;
			Fields.IString s = definition as Fields.IString;
			if (text != null && s != null && s.maxLength > 0) text.MaxLength = s.maxLength;
		}
	}
}
