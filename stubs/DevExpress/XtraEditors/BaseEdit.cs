// Stand-in for the DevExpress WinForms suite: XtraEditors.BaseEdit, Controls.ChangingEventArgs, built on
// Windows Forms.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Base of the editors: keeps the edit value and the repository item (Properties). A derived
	/// editor hosts a WinForms control for input and reports user edits through OnUserEdit.
	/// </summary>
	public partial class BaseEdit : Control
	{
		static readonly ToolTip toolTips = new ToolTip();

		readonly RepositoryItem properties;
		object editValue;
		bool loaded;
		string toolTip;

		/// <summary>
		/// The settings are of the type registered under EditorTypeName, else CreateRepositoryItem's.
		/// </summary>
		public BaseEdit()
		{
			properties = Registrator.EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName) ?? CreateRepositoryItem();
			properties.OwnerEdit = this;
		}

		protected virtual RepositoryItem CreateRepositoryItem()
		{
			return new RepositoryItem();
		}

		public RepositoryItem Properties => properties;

		public virtual string EditorTypeName => GetType().Name;

		/// <summary>
		/// Setting a value equal to the current one changes nothing and raises no event.
		/// </summary>
		public virtual object EditValue
		{
			get { return editValue; }
			set
			{
				if (Equals(editValue, value)) return;
				ChangingEventArgs changing = new ChangingEventArgs(editValue, value);
				EditValueChanging?.Invoke(this, changing);
				if (changing.Cancel) return;
				editValue = value;
				OnEditValueChanged();
			}
		}

		public event EventHandler EditValueChanged;

		/// <summary>
		/// Runs the editor's validation (Validating, then Validated unless cancelled); false when a
		/// handler cancels.
		/// </summary>
		public bool DoValidate()
		{
			System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
			OnValidating(e);
			if (!e.Cancel) OnValidated(EventArgs.Empty);
			return !e.Cancel;
		}
		/// <summary>
		/// Raised before a new value is taken; a handler that sets Cancel keeps the old value.
		/// </summary>
		public event ChangingEventHandler EditValueChanging;
		public event EventHandler Modified;

		/// <summary>
		/// True once the user has changed the value.
		/// </summary>
		public bool IsModified { get; set; }

		public bool ReadOnly => properties.ReadOnly;

		public string ToolTip
		{
			get { return toolTip; }
			set
			{
				toolTip = value;
				toolTips.SetToolTip(this, value);
			}
		}

		protected virtual void OnEditValueChanged()
		{
			RaiseEditValueChanged();
		}

		protected virtual void RaiseEditValueChanged()
		{
			EditValueChanged?.Invoke(this, EventArgs.Empty);
			properties.RaiseEditValueChanged(this);
		}

		protected virtual void RaiseModified()
		{
			Modified?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// A value entered by the user: the editor is marked modified, then takes the value.
		/// </summary>
		protected void OnUserEdit(object value)
		{
			IsModified = true;
			RaiseModified();
			EditValue = value;
		}

		/// <summary>
		/// A key pressed in the hosted control is a key pressed in the editor.
		/// </summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			e.Control.KeyDown += (sender, args) => OnKeyDown(args);
		}

		/// <summary>
		/// Called once, when the control is first created on its parent.
		/// </summary>
		protected virtual void OnLoaded()
		{
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			if (loaded) return;
			loaded = true;
			OnLoaded();
		}

		/// <summary>
		/// Called when a setting of Properties changes, so the hosted control follows it.
		/// </summary>
		protected internal virtual void OnPropertiesChanged()
		{
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

	public partial class ChangingEventArgs : System.ComponentModel.CancelEventArgs
	{
		public ChangingEventArgs(object oldValue, object newValue)
		{
			OldValue = oldValue;
			NewValue = newValue;
		}

		public object OldValue { get; }
		public object NewValue { get; set; }
	}
}
