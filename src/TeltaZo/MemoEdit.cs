/*
 * Multi-line text editor bound to a table field through TableName and FieldName, whose value is
 * read and written through SirioFieldsUtil. On load, a non-slave offline field takes its
 * definition's default. Every value change that is not suspended runs the base event, then
 * SetModified, then OnChange. The numeric-field members return fixed values, and FieldType is
 * always string.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TeltaZo
{
	/// <summary>
	/// Memo Edit
	/// </summary>
	public class MemoEdit : DevExpress.XtraEditors.MemoEdit, IRWDataField, IRDataField, IRField, IRWField, ICanSuspendChangeEvent, INumericField, IFieldChangeEvent
	{
		#region Instance Variables
		/// <summary>
		/// TableName, FieldName, Required, NoScale and fieldDefinition are plain stored values, and
		/// only FieldName is read here, in OnLoaded.
		/// </summary>
		string _tableName;
		string _fieldName;
		bool _mandatory;
		bool _noScale;
		string _fieldDefinition;
		/// <summary>
		/// A single flag, not a counter: one ResumeChangedEvent turns events back on even after
		/// several SuspendChangedEvent calls.
		/// </summary>
		bool _suspendChange = false;
		#endregion

		#region Constructors
		public MemoEdit() : base()
		{
		}

		#endregion

		#region Events
		protected override void OnLoaded()
		{
			base.OnLoaded();

			// controllo se sono un campo offline e mi riempio con il valore
			// non lo faccio se sono uno "slave"
			if (!Slave.IsSlave(FieldName)) {
				if (Fields.IsOffline(FieldName)) {
					// A null definition leaves EditValue as it was.
					Fields.IDefinition defField = Fields.GetDefinition(FieldName);
					if (defField != null) {
						EditValue = defField.Default;
					}
				}
			}
		}

		protected override void RaiseEditValueChanged() {
			// Returning before the base call also silences the DevExpress EditValueChanged event,
			// not only OnChange and SetModified.
			if (_suspendChange)
				return;
			base.RaiseEditValueChanged();
			// SetModified runs after the base event handlers and before any OnChange subscriber.
			SirioFieldsUtil.SetModified(this);
			// The delegate is copied before the check, so a handler list emptied between the null
			// check and the call cannot lead to a null call.
			EventHandler eh = OnChange;
			if (eh != null)
				eh(this, EventArgs.Empty);
		}

		public void SuspendChangedEvent()
		{
			_suspendChange = true;
		}

		public void ResumeChangedEvent()
		{
			_suspendChange = false;
		}

		public event EventHandler OnChange;

		#endregion

		#region Properties
		bool IRWField.Enabled { get { return base.Enabled; } set { base.Enabled = value; } }
		/// <summary>
		/// The explicit implementation exposes ReadOnly through IRWField only as a getter.
		/// </summary>
		bool IRWField.ReadOnly { get { return base.ReadOnly; } }

		[Browsable(false)]
		public string ControlName
		{
			get { return SirioControl.GetControlName(this); }
		}

		[Browsable(false)]
		public object DataValue
		{
			get { return SirioFieldsUtil.GetValue(this); }
			set { SirioFieldsUtil.SetValue(this, value); }
		}

		public string TableName { get { return _tableName; } set { _tableName = value; } }
		public string FieldName { get { return _fieldName; } set { _fieldName = value; } }
		public Type FieldType { get { return typeof(string); } }

		public int MaxLength { get { return Properties.MaxLength; } set { Properties.MaxLength = value; } }

		public bool Required { get { return _mandatory; } set { _mandatory = value; } }

		[DefaultValue(false)]
		public bool NoScale { get { return _noScale; } set { _noScale = value; } }

		/// <summary>
		/// FIELDS3.SEGNALIBRO. Usata per l'Hyperlink
		/// </summary>
		public string fieldDefinition { get { return _fieldDefinition; } set { _fieldDefinition = value; } }

		#endregion

		#region System.Windows.Forms.Control Members

		/// <summary>
		/// Metodo di pulitura
		/// </summary>
		public void Clear()
		{
			// Clearing stores DBNull.Value, not an empty string, through the same helper that
			// DataValue's setter uses.
			SirioFieldsUtil.SetValue(this, DBNull.Value);
		}


		public void SetError()
		{
		}
		#endregion

		#region INumericField Members
		/// <summary>
		/// unit is always null for this editor.
		/// </summary>
		[Browsable(false)]
		public string unit { get { return null; } }

		[Browsable(false)]
		public int decimalsCount { get { return Convert.ToInt32(Defs.Null); } }

		#endregion
	}
}
