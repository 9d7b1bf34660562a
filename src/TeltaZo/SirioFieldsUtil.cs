using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TeltaZo
{
	/// <summary>
	/// Value access for field controls: an editor's value is its EditValue, another control's its
	/// text.
	/// </summary>
	public static partial class SirioFieldsUtil
	{
		public static object GetValue(Control control)
		{
			BaseEdit edit = control as BaseEdit;
			return edit != null ? edit.EditValue : control.Text;
		}

		public static void SetValue(Control control, object value)
		{
			BaseEdit edit = control as BaseEdit;
			if (edit != null) edit.EditValue = value;
			else control.Text = value == null ? string.Empty : value.AssistedString();
		}

		/// <summary>
		/// Marks an editor as changed by its user.
		/// </summary>
		public static void SetModified(Control control)
		{
			BaseEdit edit = control as BaseEdit;
			if (edit != null) edit.IsModified = true;
		}
	}
}
