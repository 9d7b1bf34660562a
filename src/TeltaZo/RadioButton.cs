using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;

namespace TeltaZo
{
	/// <summary>
	/// DevEx RatioButton (solo visualizzazione)
	/// </summary>
	public class RadioButton : DevExpress.XtraEditors.CheckEdit, IRWDataField, IRDataField, IRField, IRWField, ICanSuspendChangeEvent, IFieldChangeEvent
	{
		#region Instance Variables
		string _tableName;
		string _fieldName;
		string _fieldValue;
		bool _mandatory;
		string _fieldDefinition;
		string _radioGroup;
		bool _suspendChange = false;
		bool _performingCheck = false;
		#endregion

		#region Constructors
		/// <summary>
		/// A CheckEdit drawn as a radio button. Grouping is by RadioGroup name across the whole
		/// form, not by parent container.
		/// </summary>
		public RadioButton()
			: base()
		{
			Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Radio;
		}

		#endregion

		#region Instance Properties

		public string ControlName
		{
			get { return SirioControl.GetControlName(this); }
		}

		public string TableName { get { return _tableName; } set { _tableName = value; } }
		public string FieldName { get { return _fieldName; } set { _fieldName = value; } }
		public Type FieldType { get { return typeof(string); } }

		/// <summary>
		/// A radio has no text length, so MaxLength is always 0 and writes are ignored.
		/// </summary>
		public int MaxLength { get { return 0; } set { } }

		[DefaultValue(null)]
		public string Value { get { return _fieldValue; } set { _fieldValue = value; } }

		public bool Required { get { return _mandatory; } set { _mandatory = value; } }

		/// <summary>
		/// FIELDS3.SEGNALIBRO. Usata per l'Hyperlink
		/// </summary>
		public string FieldDefinition { get { return _fieldDefinition; } set { _fieldDefinition = value; } }

		[DefaultValue(null)]
		public string RadioGroup { get { return _radioGroup; } set { _radioGroup = value; } }

		#endregion

		#region Instance Methods

		/// <summary>
		/// Metodo di pulitura
		/// </summary>
		public void Clear()
		{
			// Clearing unchecks only this button. The group's DataValue becomes null if no other
			// button in the group is checked. The guard keeps it from checking itself again.
			_performingCheck = true;
			try {
				SirioFieldsUtil.SetValue(this, false);
			} finally {
				_performingCheck = false;
			}
		}

		public void SetError()
		{
		}

		#endregion

		#region Events
		protected override void OnLoaded()
		{
			base.OnLoaded();

            // controllo se sono un campo offline e mi riempio con il valore
            // non lo faccio se sono uno "slave"
            if (!Slave.IsSlave(FieldName)){
                // se sono un campo offline e valorizzo il campo con quello di default
                if (Fields.IsOffline(FieldName)){
                    Fields.IDefinition defField = Fields.GetDefinition(FieldName);
                    if (defField != null){
                        EditValue = defField.Default;
                    }
                }
            }
		}

        /// <summary>
        /// Suspension also mutes the base Modified notification, not only OnChange.
        /// </summary>
        protected override void RaiseModified(){
            if (_suspendChange) {
                return;
            }

            base.RaiseModified();
        }

        protected override void RaiseEditValueChanged() {
            if (_suspendChange) {
                return;
            }
            SirioFieldsUtil.SetModified(this);
            EventHandler eh = OnChange;
            if (eh != null)
                eh(this, EventArgs.Empty);
        }

        public event EventHandler OnChange;

		public void SuspendChangedEvent()
		{
			_suspendChange = true;
		}

		public void ResumeChangedEvent()
		{
			_suspendChange = false;
		}

		/// <summary>
		/// In the designer the grouping logic is skipped, so designing does not toggle other
		/// buttons.
		/// </summary>
		protected override void OnEditValueChanged()
		{
			if (DesignMode) {
                base.OnEditValueChanged();
                return;
			}

			// The flag stops re-entry when the Checked assignment below raises this handler again.
			if (!_performingCheck) {
				_performingCheck = true;

				try {
					// non deve uscire spenta, controlliamo se il nostro padre è un form
					if (!Convert.ToBoolean(SirioFieldsUtil.GetValue(this))) {
						Checked = true;
						base.OnEditValueChanged();
						return;
					}

					Form form = SirioFieldsUtil.GetCurrentForm(this);
					if (form != null) {
						foreach (RadioButton other in ControlUti.EnumControls<RadioButton>(form, true)) {
							if (other != this) {
								if (other.RadioGroup == this.RadioGroup) {
									if (other.Checked) {
										// The sibling is unchecked with its events suspended and
										// its guard set, so it does not re-check itself or fire
										// OnChange.
										other._suspendChange = true;
										try {
											other._performingCheck = true;
											SirioFieldsUtil.SetValue(other, false);
										} finally {
											other._performingCheck = false;
											other._suspendChange = false;
										}
									}
								}
							}
						}
					}
				} finally {
					_performingCheck = false;
				}
			}
            base.OnEditValueChanged();
		}

		#endregion

		#region IRWDataField Members

		/// <summary>
		/// Read: the Value of the first checked button in the same group on the form, or null when
		/// there is no form or none is checked. Buttons with a null RadioGroup form one group.
		/// </summary>
		public object DataValue
		{
			get {
				Form form = SirioFieldsUtil.GetCurrentForm(this);
				if (form == null)
					return null;
				foreach (RadioButton other in ControlUti.EnumControls<RadioButton>(form, true)) {
					if (other.RadioGroup == this.RadioGroup) {
						if (other.Checked)
							return other.Value;
					} 
				}
				return null;
			}
			set
			{
				// A button without its own Value ignores writes.
				if (Value == null)
					return;
				_suspendChange = true;
				try {
					string v = Convert.ToString(SirioFieldsUtil.Convert(value, typeof(string)));
					// Unchecking goes under the guard, as for a sibling, so the button does not
					// check itself again.
					_performingCheck = v != Value;
					if (v == null) {
						Checked = false;
						return;
					}
					// Each button checks itself only when the written value, as a string, equals
					// its Value. Writing to every button in the group therefore selects one.
					Checked = v == Value;
				} finally {
					_performingCheck = false;
					_suspendChange = false;
				}
			}
		}

		#endregion

		bool IRWField.Enabled { get { return base.Enabled; } set { base.Enabled = value; } }
		bool IRWField.ReadOnly { get { return base.ReadOnly; } }
    }
}
