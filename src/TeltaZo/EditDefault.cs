using System;

namespace TeltaZo
{
	/// <summary>
	/// A text editor whose empty value is filled by its DefaultValue handler: while nothing is
	/// typed, EditValue gives the value the handler returns (null with no handler).
	/// </summary>
	public class EditDefault : TextEdit
	{
		public delegate void DefaultValueHandler(object sender, DefaultValueArgs e);

		public class DefaultValueArgs : EventArgs
		{
			public object value;
		}

		public event DefaultValueHandler DefaultValue;

		public override object EditValue
		{
			get
			{
				object value = base.EditValue;
				if ((value == null || string.IsNullOrEmpty(value.ToString())) && DefaultValue != null)
				{
					DefaultValueArgs e = new DefaultValueArgs();
					DefaultValue(this, e);
					return e.value;
				}
				return value;
			}
			set { base.EditValue = value; }
		}
	}
}
