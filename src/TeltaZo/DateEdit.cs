/*
 * A DevExpress date editor bound to a named table and field through DataValue, which reads and
 * writes EditValue directly. It reports DateTime as its field type and no unit. On load it may
 * take a tooltip from a shared definition map. Each call that raises the value-changed event first
 * checks a suspend flag, then fires the base event, then notifies OnChange subscribers.
 */
using System;
using DevExpress.XtraEditors;
using System.ComponentModel;
using BaseLibNet2020;

namespace TeltaZo {
    public class DateEdit : DevExpress.XtraEditors.DateEdit, IRWDataField, IRDataField, IRField, IRWField, ICanSuspendChangeEvent, INumericField, IFieldChangeEvent {
        private string tableName;
        private string fieldName;
        private bool required;
        private bool noScale;
        private string fieldDefinitionKey;
        /// <summary>
        /// While true, RaiseEditValueChanged returns at once, so neither the base event nor
        /// OnChange fires.
        /// </summary>
        private bool changeEventSuspended;
        private EventHandler onChange;

        public DateEdit() {

        }

        [Browsable(false)]
        public string ControlName => this.Name;

        [Browsable(false)]
        public object DataValue {
            get => this.EditValue;
            set => this.EditValue = value;
        }
        public string TableName {
            get => tableName;
            set => tableName = value;
        }
        public string FieldName {
            get => fieldName;
            set => fieldName = value;
        }

        public Type FieldType => typeof(DateTime);
        public int MaxLength {
            get => this.Properties.MaxLength;
            set => this.Properties.MaxLength = value;
        }
        public bool ReadOnly {
            get => this.Properties.ReadOnly;
            set => this.Properties.ReadOnly = value;
        }
        public bool Required {
            get => required;
            set => required = value;
        }
        [System.ComponentModel.DefaultValue(false)]
        public bool NoScale {
            get => noScale;
            set => noScale = value;
        }
        public string fieldDefinition {
            get => fieldDefinitionKey;
            set => fieldDefinitionKey = value;
        }
        /// <summary>
        /// Clear stores DBNull.Value rather than null, passing it through DataValue into EditValue.
        /// </summary>
        public void Clear() => DataValue = DBNull.Value;
        public void SetError() {

        }

        /// <summary>
        /// The tooltip is applied after the base load. It is skipped, leaving ToolTip unchanged,
        /// when fieldDefinition is empty, when the key is absent, or when the stored definition is
        /// null.
        /// </summary>
        protected override void OnLoaded() {
            base.OnLoaded();
            if (!string.IsNullOrEmpty(this.fieldDefinition)) {
                if (Fields.definitions.ContainsKey(this.fieldDefinition)) {
                    Fields.IDefinition definition = Fields.definitions[this.fieldDefinition];
                    if (definition != null) {
                        this.ToolTip = definition.tooltip;
                    }
                }
            }
        }

        [Browsable(false)]
        public string unit => null;

        [Browsable(false)]
        public int decimalsCount => Convert.ToInt32(Defs.Null);

        protected override void RaiseEditValueChanged() {
            if (this.changeEventSuspended) return;

            base.RaiseEditValueChanged();
            // The handler is copied to a local first, so the null check and the call use the same
            // delegate.
            EventHandler ev = this.onChange;
            if (ev == null) return;
            ev(this, EventArgs.Empty);
        }

        /// <summary>
        /// This is a flag, not a counter: one ResumeChangedEvent after two suspends re-enables
        /// events. Changes made while suspended are not replayed later.
        /// </summary>
        public void SuspendChangedEvent() {
            this.changeEventSuspended = true;
        }

        public void ResumeChangedEvent() {
            this.changeEventSuspended = false;
        }

        public event EventHandler OnChange {
            add => this.onChange += value;
            remove => this.onChange -= value;
        }
        #region IRWField membri di
        /// <summary>
        /// This explicit interface member forwards to the control's own Enabled property.
        /// </summary>
        bool IRWField.Enabled {
            get => this.Enabled;
            set => this.Enabled = value;
        }
        #endregion

    }

}
