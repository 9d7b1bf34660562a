// Stand-in for the DevExpress WinForms suite: XtraEditors.PopupBaseEdit, the base of the list
// editors, built on a Windows Forms ComboBox.
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Editor hosting a ComboBox: the box lists the items the derived editor gives, choosing one
	/// makes its value the edit value, and a value set in code selects the item that has it.
	/// </summary>
	public partial class PopupBaseEdit : BaseEdit
	{
		readonly ComboBox box = new ComboBox();
		bool showingValue;

		public PopupBaseEdit()
		{
			box.Dock = DockStyle.Fill;
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			box.SelectedIndexChanged += BoxSelectedIndexChanged;
			box.TextUpdate += BoxTextUpdate;
			Controls.Add(box);
			Size = new Size(100, box.PreferredHeight);
		}

		/// <summary>
		/// Whether text can be typed into the box besides choosing from the list.
		/// </summary>
		protected bool TextEditable
		{
			set { box.DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
		}

		/// <summary>
		/// The text shown: the chosen item's text, or the value's text when no item has it.
		/// </summary>
		public override string Text
		{
			get { return box.Text; }
		}

		/// <summary>
		/// Replaces the listed items, then selects the one holding the edit value.
		/// </summary>
		protected void SetListItems(IEnumerable items)
		{
			showingValue = true;
			try {
				box.Items.Clear();
				foreach (object item in items)
					box.Items.Add(item);
			} finally {
				showingValue = false;
			}
			ShowEditValue();
		}

		/// <summary>
		/// The edit value that choosing the item gives; the item itself by default.
		/// </summary>
		protected virtual object ItemValue(object item)
		{
			return item;
		}

		void ShowEditValue()
		{
			showingValue = true;
			try {
				int index = -1;
				for (int i = 0; i < box.Items.Count && index < 0; i++)
					if (Equals(ItemValue(box.Items[i]), EditValue))
						index = i;
				box.SelectedIndex = index;
				if (index < 0 && box.DropDownStyle == ComboBoxStyle.DropDown)
					box.Text = EditValue == null || EditValue is DBNull ? string.Empty : Convert.ToString(EditValue, CultureInfo.CurrentCulture);
			} finally {
				showingValue = false;
			}
		}

		void BoxSelectedIndexChanged(object sender, EventArgs e)
		{
			if (!showingValue && box.SelectedIndex >= 0)
				OnUserEdit(ItemValue(box.SelectedItem));
		}

		/// <summary>
		/// Text typed into an editable box becomes the edit value.
		/// </summary>
		void BoxTextUpdate(object sender, EventArgs e)
		{
			if (!showingValue)
				OnUserEdit(box.Text);
		}

		protected override void OnEditValueChanged()
		{
			ShowEditValue();
			base.OnEditValueChanged();
		}

		protected internal override void OnPropertiesChanged()
		{
			box.Enabled = !Properties.ReadOnly;
		}
	}
}
