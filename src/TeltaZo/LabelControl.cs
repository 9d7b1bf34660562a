using System;

namespace TeltaZo
{
    /// <summary>
    /// Read-only caption label; its text and settings can come from a shared field definition.
    /// </summary>
    public class LabelControl : DevExpress.XtraEditors.LabelControl, IRDataField
    {
        #region === Variables ===

        /// <summary>Tabella o oggetto di riferimento per il campo</summary>
        private string tableName;
        /// <summary>Nome del campo o della proprietà nell'oggetto per il caricamento/salvataggio del valore</summary>
        private string fieldName;
        /// <summary>Definizione del campo quando previsto da analoga classe in Fields.cs.</summary>
        private string fieldDef;

        #endregion

        #region === Costruttori ===

        /// <summary>
        /// Costruttore
        /// </summary>
        public LabelControl()
        {
            // Fixed size and default vertical alignment are set here so designer layout does not
            // change with the caption length.
            this.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Default;
        }

        #endregion

        #region === Interfaccia IRDataField ===

        /// <summary>Ritorna il nome del controllo</summary>
        public string ControlName { get { return Name; } }

        /// <summary>Valore del dato nel controllo</summary>
        public object DataValue { set { Text = value != null ? value.AssistedString() : ""; } }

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

        /// <summary>
        /// Memorizza se il campo è di sola lettura
        /// </summary>
        public bool ReadOnly { get { return true; } }
        /// <summary>
        /// Definizione del campo presente in Fields.cs
        /// </summary>
        public string fieldDefinition { get { return fieldDef; } set { fieldDef = value; } }

        /// <summary>Azzera il dato nel controllo</summary>
        public void Clear() { Text = ""; }

        /// <summary>Resetta lo stato di errore</summary>
        public void SetError() { }

        #endregion
        /// <summary>
        /// Runs in OnCreateControl, at run time only, so a registered definition overwrites any
        /// Text set in the designer.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!DraftHelper.IsInDesignMode(this))
            {
                if (!string.IsNullOrEmpty(fieldDef) && Fields.definitions.ContainsKey(fieldDef))
                {
                    Fields.IDefinition def = Fields.definitions[fieldDef];
                    if (def != null)
                    {
                        // The caption is passed through Propper with DataDefault.String as
                        // fallback, so a missing label does not set Text to null.
                        Text = def.label.Propper(false, false, DataDefault.String);
                        this.ApplySettings(def);
                    }
                }
            }
        }
    }
}
