using System;
using System.Windows.Forms;

namespace TeltaZo
{
	public static partial class SirioFieldsUtil
	{
		/// <summary>
		/// The form that holds the control, or null.
		/// </summary>
		public static Form GetCurrentForm(Control control)
		{
			return control.FindForm();
		}

		/// <summary>
		/// The value as the type; null and DBNull give null.
		/// </summary>
		public static object Convert(object value, Type type)
		{
			if (value == null || value is DBNull)
				return null;
			return type.IsInstanceOfType(value) ? value : type.AssistedConvert(value.AssistedString(), true, false);
		}
	}
}
