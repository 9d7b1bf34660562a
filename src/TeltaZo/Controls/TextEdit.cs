/*
 * A DevExpress text editor that also acts as a data field bound to a named table column, always
 * reporting string as its field type. Data reads and writes go straight through EditValue, and
 * Clear sets it to an empty string rather than null. SuspendChangedEvent and ResumeChangedEvent
 * toggle a flag that RaiseEditValueChanged checks, so values can be loaded without firing change
 * handlers. The calls do not nest: one Resume re-enables events however many Suspends came before
 * it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Drawing.Design;
using DevExpress.XtraEditors.Repository;

namespace TeltaZo.Controls
{
    public class TextEdit : DevExpress.XtraEditors.TextEdit, IRWDataField, ICanSuspendChangeEvent
    {
        private string tableName;
        private string fieldName;
        private bool required;
        private bool skipEditValueChanged;

        public TextEdit()
            : base()
        {
        }

        public string TableName
        {
            get { return this.tableName; }
            set { this.tableName = value; }
        }

        public string FieldName
        {
            get { return this.fieldName; }
            set { this.fieldName = value; }
        }

        public string ControlName
        {
            get { return this.Name; }
        }

        public Type FieldType
        {
            get { return typeof(string); }
        }

        public void Clear()
        {
            this.EditValue = string.Empty;
        }

        public int MaxLength
        {
            get { return this.Properties.MaxLength; }
            set { this.Properties.MaxLength = value; }
        }

        public bool Required
        {
            get { return this.required; }
            set { this.required = value; }
        }

        public object DataValue
        {
            get
            {
                return this.EditValue;
            }
            set
            {
                this.EditValue = value;
            }
        }

        public void SetError()
        {
        }

        /// <summary>
        /// Skipping the base call drops the EditValueChanged event while the flag is set; the event
        /// is not queued or raised later on resume.
        /// </summary>
        protected override void RaiseEditValueChanged()
        {
            if (this.skipEditValueChanged)
                return;

            base.RaiseEditValueChanged();
        }

        public void SuspendChangedEvent()
        {
            this.skipEditValueChanged = true;
        }

        public void ResumeChangedEvent()
        {
            this.skipEditValueChanged = false;
        }

        bool IRWField.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

        bool IRWField.ReadOnly
        {
            get { return this.Properties.ReadOnly; }
        }
    }
}
