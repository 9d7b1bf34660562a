// Stand-in for the DevExpress WinForms suite: XtraEditors.Repository (RepositoryItem and the
// editors' RepositoryItemTextEdit, RepositoryItemMemoEdit, RepositoryItemButtonEdit,
// RepositoryItemSpinEdit, RepositoryItemDateEdit, RepositoryItemCheckEdit) and Mask.MaskProperties'
// UseMaskAsDisplayFormat, built on Windows Forms.
using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>
	/// Settings of an editor. A change tells the owning editor, unless held back between
	/// BeginInit and EndInit.
	/// </summary>
	public partial class RepositoryItem : Component, ISupportInitialize
	{
		bool readOnly;
		int initCount;

		public BaseEdit OwnerEdit { get; internal set; }

		public bool Enabled { get; set; } = true;
		public object Tag { get; set; }
		public string NullText { get; set; }
		public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

		/// <summary>
		/// Raised when the value of an editor with these settings changes; the sender is the editor.
		/// </summary>
		public event EventHandler EditValueChanged;

		internal void RaiseEditValueChanged(BaseEdit editor)
		{
			EditValueChanged?.Invoke(editor, EventArgs.Empty);
		}

		public bool ReadOnly
		{
			get { return readOnly; }
			set { readOnly = value; OnPropertiesChanged(); }
		}

		protected void OnPropertiesChanged()
		{
			if (initCount == 0) OwnerEdit?.OnPropertiesChanged();
		}

		public virtual string EditorTypeName => OwnerEdit?.EditorTypeName;

		/// <summary>Takes the settings of another item.</summary>
		public virtual void Assign(RepositoryItem item)
		{
			ReadOnly = item.ReadOnly;
			Enabled = item.Enabled;
			Tag = item.Tag;
			NullText = item.NullText;
		}

		public void BeginUpdate() => BeginInit();
		public void EndUpdate() => EndInit();

		public virtual void BeginInit()
		{
			initCount++;
		}

		public virtual void EndInit()
		{
			if (initCount > 0 && --initCount == 0) OnPropertiesChanged();
		}
	}

	public partial class RepositoryItemTextEdit : RepositoryItem
	{
		int maxLength;

		/// <summary>
		/// Zero means no limit.
		/// </summary>
		public int MaxLength
		{
			get { return maxLength; }
			set { maxLength = value; OnPropertiesChanged(); }
		}
	}

	public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
	}

	public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
	}

	public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		decimal minValue;
		decimal maxValue;

		/// <summary>
		/// Whether the value may have a fraction.
		/// </summary>
		public bool IsFloatValue { get; set; } = true;

		/// <summary>
		/// No range is set unless MinValue is below MaxValue.
		/// </summary>
		public decimal MinValue
		{
			get { return minValue; }
			set { minValue = value; OnPropertiesChanged(); }
		}

		public decimal MaxValue
		{
			get { return maxValue; }
			set { maxValue = value; OnPropertiesChanged(); }
		}
	}

	public partial class RepositoryItemDateEdit : RepositoryItemButtonEdit
	{
	}

	public partial class RepositoryItemCheckEdit : RepositoryItem
	{
		/// <summary>Whether the editor may show the indeterminate state.</summary>
		public bool AllowGrayed { get; set; }
	}
}

namespace DevExpress.XtraEditors.Mask
{
	/// <summary>
	/// Whether the mask also formats the shown value.
	/// </summary>
	public partial class MaskProperties
	{
		public bool UseMaskAsDisplayFormat { get; set; }
	}
}
