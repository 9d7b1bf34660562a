// Stand-in for the DevExpress WinForms suite: XtraEditors.Repository (RepositoryItem and the
// editors' RepositoryItemTextEdit, RepositoryItemMemoEdit, RepositoryItemButtonEdit,
// RepositoryItemSpinEdit, RepositoryItemDateEdit, RepositoryItemCheckEdit), built on Windows Forms.
using System.ComponentModel;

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

		public bool ReadOnly
		{
			get { return readOnly; }
			set { readOnly = value; OnPropertiesChanged(); }
		}

		protected void OnPropertiesChanged()
		{
			if (initCount == 0) OwnerEdit?.OnPropertiesChanged();
		}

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
	}
}
