using System;
using DevExpress.XtraEditors;

namespace TeltaZo
{
    /// <summary>
    /// Editor that stores a font name as a string field; the field type is fixed to string whatever
    /// the bound source holds.
    /// </summary>
    public class FontEdit : DevExpress.XtraEditors.FontEdit, IRWDataField, ICanSuspendChangeEvent
    {
        #region === Variables ===

        /// <summary>Tabella o oggetto di riferimento per il campo</summary>
        private string tableName;
        /// <summary>Nome del campo o della proprietà nell'oggetto per il caricamento/salvataggio del valore</summary>
        private string fieldName;
        /// <summary>Memorizza se un valore è richiesto ai fini di una eventuale validazione</summary>
        private bool requiredValue;
        /// <summary>Definizione del campo quando previsto da analoga classe in Fields.cs.</summary>
        private string fieldDef;
        ///<summary>Flag per evento change disabilitato</summary>
        private bool disableChangeEvent;

        #endregion

        #region === Costruttori ===

        public FontEdit() { }

        #endregion

        #region === Interfaccia IRDataField ===

        /// <summary>Ritorna il nome del controllo</summary>
        public string ControlName { get { return Name; } }

        /// <summary>Valore del dato nel controllo</summary>
        public object DataValue
        {
            get { return EditValue; }
            set { EditValue = value; }
        }

        #endregion

        #region === Interfaccia IRField ===

        /// <summary>Tabella o oggetto di riferimento per il campo</summary>
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }
        /// <summary>Nome del campo o della proprietà nell'oggetto per il caricamento/salvataggio del valore</summary>
        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        /// <summary>Memorizza il tipo del campo</summary>
        public Type FieldType { get { return typeof(string); } }

        /// <summary>Lunghezza massima del campo</summary>
        public int MaxLength { get { return Properties.MaxLength; } set { Properties.MaxLength = value; } }

        /// <summary>Memorizza se un valore è richiesto ai fini di una eventuale validazione</summary>
        public bool Required { get { return requiredValue; } set { requiredValue = value; } }

        /// <summary>Definizione del campo presente in Fields.cs</summary>
        public string fieldDefinition { get { return fieldDef; } set { fieldDef = value; } }

        /// <summary>Azzera il dato nel controllo</summary>
        public void Clear() { EditValue = DBNull.Value; }

        /// <summary>Resetta lo stato di errore</summary>
        public void SetError() { }

        /// <summary>
        /// Shared field settings are applied only at run time and only when a definition is
        /// registered for this control, so designer-set properties stay in force otherwise.
        /// </summary>
        protected override void OnLoaded()
        {
            base.OnLoaded();

            if (!DraftHelper.IsInDesignMode(this))
            {
                if (!string.IsNullOrEmpty(fieldDef) && Fields.definitions.ContainsKey(fieldDef))
                {
                    Fields.IDefinition def = Fields.definitions[fieldDef];
                    if (def != null)
                        this.ApplySettings(def);
                }
            }
        }

        #region --- Eventi ---

        /// <summary>
        /// The base method is not called, so EditValueChanged subscribers never fire from this
        /// control; changes go only through SignalDataChanged.
        /// </summary>
        protected override void RaiseEditValueChanged()
        {
            // While suspended, edits made in this window produce no change notification at all,
            // and none is replayed on resume.
            if (disableChangeEvent)
                return;

            SirioFieldsUtil.SetModified(this);
        }
        /// <summary>
        /// Suspend and resume are a plain flag, not a counter: nested suspends end at the first
        /// resume.
        /// </summary>
        public void SuspendChangedEvent()
        {
            disableChangeEvent = true;
        }

        public void ResumeChangedEvent()
        {
            disableChangeEvent = false;
        }

        #endregion
        #endregion

        #region === Interfaccia IRWField ===

        bool IRWField.Enabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        /// <summary>
        /// Read-only state is derived from this.Disabled() rather than from Properties.ReadOnly.
        /// </summary>
        bool IRWField.ReadOnly { get { return this.Disabled(); } }

        #endregion
    }
}
